/*
 * Runs a registration by token on the UCP service and reports its outcome to a callback supplied
 * by the caller. Register stores the callback, attaches a UcpStatusWatcher to the service's
 * ConnectionStatusChanged and RegistrationFailed events, and starts the registration. The watcher
 * is built with this object as its handler, and OnUcpRegistered and OnUcpError detach the events
 * and notify the callback. Cancel and OnRegistrationFailed both go through CancelRegistration,
 * where a shared flag lets the service's Cancel run once until the next successful start.
 */
using System.Threading;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using NorveVia.Platform.NativeInterop.Eka;
using CancellableUcpRegistrationByTokenCallback = NorveVia.UI.Core.Shared.Ucp.CancellableUcpRegistrationByTokenCallback;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
    public sealed class UcpRegistrationByTokenService : IUcpRegistrationByTokenService, IUcpStatusHandler, ICancellable
    {
        #region Static

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

        #endregion

        #region Fields

        /// <summary>
        /// 0 while a registration may still be cancelled and 1 once CancelRegistration has
        /// cancelled it. It starts at 0, is reset to 0 only after a successful start, and is
        /// changed only through Interlocked, so concurrent cancel paths cancel once.
        /// </summary>
        private int _cancelRegistrationLock;
        private Option<CancellableUcpRegistrationByTokenCallback> _callback;
        /// <summary>
        /// The factory runs on first use, whether in Register, Cancel or an event handler, and the
        /// same UcpService is reused afterwards.
        /// </summary>
        private readonly Lazy<UcpService> _ucpService;
        private readonly UcpStatusWatcher _ucpStatusWatcher;

        #endregion

        #region Constructors

        public UcpRegistrationByTokenService
            (Func<UcpService> ucpClientFactory)
        {
            Guard.ArgumentIsNotNull(ucpClientFactory, nameof(ucpClientFactory));

            _ucpService = new Lazy<UcpService>(ucpClientFactory);

            _ucpStatusWatcher = new UcpStatusWatcher(this);
        }

        #endregion

        #region IUcpRegistrationByTokenService member(s)

        public ICancellable Register(string accountId, string uisToken,
            CancellableUcpRegistrationByTokenCallback callback)
        {
            Guard.ArgumentIsNotNull(accountId, nameof(accountId));
            Guard.ArgumentIsNotNullOrEmpty(uisToken, nameof(uisToken));
            Guard.ArgumentIsNotNull(callback, nameof(callback));

            // Replaces any callback from an earlier Register call; the result handlers read this
            // field when they run.
            _callback = callback.ToOption();

            SubscribeToEvents();

            // Events are attached before the start. If the start fails, OnUcpError detaches them
            // and hands the fixed error code to the callback, and the cancel flag is left
            // unchanged.
            if (!_ucpService.Value.TryStartRegistrationByToken(accountId, uisToken))
            {
                Tracer.TraceWarning("Could not register by uis token");
                OnUcpError(unchecked((int)0x80000040));
                return this;
            }

            // Re-arms cancellation for this new registration, so a later Cancel or failure cancels
            // the service again even if an earlier one already did.
            Interlocked.Exchange(ref _cancelRegistrationLock, 0);

            Tracer.TraceInformation("Subscribed to uis token registration events");
            return this;
        }

        #endregion

        #region ICancellable member(s)

        public void Cancel()
        {
            Tracer.TraceInformation("Canceling uis token registration");
            // Detaching first stops the watcher from delivering further status changes for this
            // registration.
            UnsubscribeFromEvents();
            CancelRegistration();
        }

        #endregion

        #region IUcpStatusHandler member(s)

        public void OnUcpRegistered()
        {
            UnsubscribeFromEvents();
            _callback.Do(c => c.OnSuccess());
        }

        public void OnUcpError(int errorCode)
        {
            UnsubscribeFromEvents();
            _callback.Do(c => c.OnError(errorCode));
        }

        /// <summary>
        /// Only cancels the service; it neither detaches events nor notifies the callback, which
        /// hears of the outcome only if OnUcpRegistered or OnUcpError runs afterwards.
        /// </summary>
        public void OnRegistrationFailed(int errorCode)
        {
            Tracer.TraceWarning($"Canceling uis token registration on error {errorCode:X}");
            CancelRegistration();
        }

        #endregion

        #region Utilities

        private void SubscribeToEvents()
        {
            _ucpService.Value.ConnectionStatusChanged += _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpService.Value.RegistrationFailed += _ucpStatusWatcher.OnRegistrationFailed;
        }

        private void UnsubscribeFromEvents()
        {
            _ucpService.Value.ConnectionStatusChanged -= _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpService.Value.RegistrationFailed -= _ucpStatusWatcher.OnRegistrationFailed;
        }

        private void CancelRegistration()
        {
            // Only the caller that moves the flag from 0 to 1 cancels, and others only trace.
            // Example: a failure sets 1 and cancels, and a later Cancel finds 1 and skips.
            if (Interlocked.CompareExchange(ref _cancelRegistrationLock, 1, 0) == 0)
            {
                _ucpService.Value.Cancel();
                Tracer.TraceInformation("Uis token registration canceled");
                return;
            }

            Tracer.TraceInformation("Uis token registration was already canceled");
        }

        #endregion
    }
}
