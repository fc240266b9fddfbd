/*
 * Tracks whether the user has entered the correct password by combining a per-instance flag with
 * the session memory held by IPasswordKeeper. Hashing and checking are delegated to the keeper.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.UI.Platform.Services.Password
{
    public class PasswordVerifier : IPasswordVerifier
    {
        private readonly IPasswordKeeper _passwordKeeper;
        private bool _isVerified;

        public PasswordVerifier(IPasswordKeeper passwordKeeper)
        {
            Guard.ArgumentIsNotNull(passwordKeeper);
            _passwordKeeper = passwordKeeper;
            Trace.TraceInformation(
                $"{(_passwordKeeper.IsVerifiedForSession() ? "Password is verified and remembered for current session" : "Password is not verified")}");
        }

        public string GetPasswordHash(SecureString password)
        {
            return _passwordKeeper.CalculateHash(password);
        }

        public bool VerifyPassword(SecureString password, bool rememberForSession = false)
        {
            Guard.ArgumentIsNotNull(password);
            // Each attempt overwrites the flag, so a failed check clears an earlier success,
            // though IsPasswordVerified can stay true through the session memory. No event fires
            // here.
            _isVerified = _passwordKeeper.CheckPassword(password, rememberForSession);
            if (_isVerified)
            {
                Trace.TraceInformation($"Password is verified{(rememberForSession ? " and remembered for current session" : string.Empty)}");
            }

            return _isVerified;
        }

        public bool IsPasswordVerified => _isVerified || _passwordKeeper.IsVerifiedForSession();

        /// <summary>
        /// The initial no-op handler can't be removed from outside, so the resets invoke the event
        /// without a null check.
        /// </summary>
        public event EventHandler VerifiedStateChanged = (s, a) => {};

        /// <summary>
        /// Clears only the instance flag; if the keeper remembers the session, IsPasswordVerified
        /// stays true.
        /// </summary>
        public void ResetVerified()
        {
            Trace.TraceInformation($"Make password not verified");
            _isVerified = false;
            VerifiedStateChanged(this, EventArgs.Empty);
        }

        public void ResetVerifiedForSession()
        {
            Trace.TraceInformation($"Make password not verified for current session");
            _isVerified = false;
            _passwordKeeper.ResetVerifiedForSession();
            VerifiedStateChanged(this, EventArgs.Empty);
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("PasswordProtection");
    }
}
