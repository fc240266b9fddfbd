/*
 * Decides whether a password-protected action may go ahead, either because its view is already
 * visible or because the user passes a secure-desktop request. The sync and async entry points
 * both check a per-reason visibility delegate first, and the launcher is called only when that
 * check is absent or false. The async path keeps at most one pending request per reason in a
 * lock-guarded dictionary, so overlapping callers share one task until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Services.Password
{
    public sealed class PasswordAllowanceChecker : IPasswordAllowanceChecker
    {
        public PasswordAllowanceChecker(ISecureDesktopLauncher secureDesktopLauncher,
            PasswordProtectedViewsInfoProvider passwordProtectedViewsInfoProvider)
        {
            Guard.ArgumentIsNotNull(secureDesktopLauncher);
            Guard.ArgumentIsNotNull(passwordProtectedViewsInfoProvider);

            _secureDesktopLauncher = secureDesktopLauncher;
            // Only these three reasons can be pre-approved, and any other reason always goes to a
            // secure-desktop request. The delegates run on every check, so approval follows
            // whether the view is visible at that moment.
            _approvedReasonsCheckers = new Dictionary<SecureDesktopRequestReason, Func<bool>>
            {
                {SecureDesktopRequestReason.Backup, passwordProtectedViewsInfoProvider.IsBackupViewVisible},
                {SecureDesktopRequestReason.ParentalControl, passwordProtectedViewsInfoProvider.IsParentalControlViewVisible},
                {SecureDesktopRequestReason.Reports, passwordProtectedViewsInfoProvider.IsReportsViewVisible},
            };
        }

        public bool CheckActionAllowed(SecureDesktopRequestReason reason,
            SecureDesktopRequestMode mode = SecureDesktopRequestMode.Default)
        {
            // The short-circuit skips the launcher entirely. For example, Reports with the reports
            // view shown returns true without a prompt.
            return IsAlreadyApproved(reason) || RequestSecureDesktop(reason, mode);
        }

        public Task<bool> CheckActionAllowedAsync(SecureDesktopRequestReason reason,
            SecureDesktopRequestMode mode = SecureDesktopRequestMode.Default)
        {
            return IsAlreadyApproved(reason)
                ? _completedTask
                : RequestSecureDesktopAsync(reason, mode);
        }

        private bool IsAlreadyApproved(SecureDesktopRequestReason reason)
        {
            return _approvedReasonsCheckers.ContainsKey(reason)
                && _approvedReasonsCheckers[reason]();
        }

        private Task<bool> RequestSecureDesktopAsync(SecureDesktopRequestReason reason, SecureDesktopRequestMode mode)
        {
            Tracer.TraceInformation($"Request secure desktop async for {reason}");

            Task<bool> currentRequest;
            lock (_sync)
            {
                // A second caller for the same reason while the first request is pending gets the
                // same task, not a second prompt.
                if (_currentRequests.ContainsKey(reason))
                {
                    Tracer.TraceInformation($"Request for {reason} is already in progress");
                    return _currentRequests[reason];
                }

                // The task is created cold and started only after it is stored and its
                // continuation is attached, all under the lock. A racing caller therefore sees the
                // entry before the request runs.
                currentRequest = new Task<bool>(() => RequestSecureDesktop(reason, mode));
                _currentRequests[reason] = currentRequest;
                // Removal takes the same lock. A call made after completion starts a fresh request
                // instead of reusing the old result.
                currentRequest.ContinueWith(t =>
                {
                    lock (_sync)
                    {
                        return _currentRequests.Remove(reason);
                    }
                });
                currentRequest.Start();
            }

            return currentRequest;
        }

        private bool RequestSecureDesktop(SecureDesktopRequestReason reason, SecureDesktopRequestMode mode)
        {
            SecureDesktopRequestResult result = _secureDesktopLauncher.RequestSecureDesktop(reason, mode, string.Empty);

            Tracer.TraceInformation($"Secure desktop result for reason {reason} is {result}");

            return result == SecureDesktopRequestResult.Success;
        }

        private readonly ISecureDesktopLauncher _secureDesktopLauncher;
        private readonly IDictionary<SecureDesktopRequestReason, Func<bool>> _approvedReasonsCheckers;
        private readonly object _sync = new object();
        /// <summary>
        /// This shared, already-true task is returned for pre-approved reasons.
        /// </summary>
        private readonly Task<bool> _completedTask = Task.FromResult(true);
        private readonly Dictionary<SecureDesktopRequestReason, Task<bool>> _currentRequests
            = new Dictionary<SecureDesktopRequestReason, Task<bool>>();

        private static ComponentTracer Tracer { get; } = ComponentTracer.Get("PasswordProtection");
    }
}
