/*
 * Registers an account by its UIS token and reports the outcome to a cancellable callback, first
 * going through deanonymization when the deanonymization service says it is required. Otherwise it
 * subscribes a status watcher to connection and registration-failure events and asks a lazily
 * created client to register. The IUcpStatusHandler methods unsubscribe and forward success or
 * error to the stored callback. An interlocked flag lets registration start once and be cancelled
 * once, and the instance itself is returned as the ICancellable handle.
 */
using System;
using System.Threading;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public sealed class UcpRegistrationByTokenService : CallbackBase, IUcpRegistrationByTokenService, IUcpStatusHandler, IDeanonymizationResultCallback, ICancellable
    {
        /// <summary>
        /// 0 means no registration in flight and 1 means one was started. Register moves it from 0
        /// to 1 and CancelRegistration from 1 to 0, each by compare-exchange, so racing calls act
        /// only once.
        /// </summary>
        private int _cancelRegistrationLock;
        /// <summary>
        /// Replaced on every Register call, so results go to the most recent callback.
        /// </summary>
        private Option<CancellableUcpRegistrationByTokenCallback> _callback;
        private readonly UcpStatusWatcher _ucpStatusWatcher;

        private readonly Lazy<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Lazy<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        private readonly IDeanonymizationController _deanonymizationController;
        private readonly DeanonymizationService _deanonymizationService;
        private readonly Lazy<IUcpClient> _ucpClientFactory;

        public UcpRegistrationByTokenService(IDeanonymizationController deanonymizationController,
            DeanonymizationService deanonymizationService, Func<IUcpClient> ucpClientFactory,
            Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription, Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
            : base(ComponentTracer.Get(CoreTraceComponents.UcpCallbacks))
        {
            Guard.ArgumentIsNotNull(deanonymizationController);
            Guard.ArgumentIsNotNull(deanonymizationService);
            Guard.ArgumentIsNotNull(ucpClientFactory);
            Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription);
            Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription);


            _deanonymizationController = deanonymizationController;
            _deanonymizationService = deanonymizationService;
            // The client and both subscriptions are wrapped in Lazy, so their factories run on
            // first Value access, which can also come from UnsubscribeFromEvents during Cancel.
            _ucpClientFactory = new Lazy<IUcpClient>(ucpClientFactory);
            _ucpStatusWatcher = new UcpStatusWatcher(this);
            _ucpAccountStatusEventSubscription = new Lazy<UcpAccountStatusEventSubscription>(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = new Lazy<UcpConnectionStatusEventSubscription>(ucpConnectionStatusEventSubscription);
        }

        public ICancellable Register(string accountId, string uisToken, CancellableUcpRegistrationByTokenCallback callback)
        {
            Guard.ArgumentIsNotNull(accountId);
            Guard.ArgumentIsNotNullOrEmpty(uisToken);
            Guard.ArgumentIsNotNull(callback);
            Guard.Argument(uisToken.Length > 0);

            // Stored before the branch so that deanonymization results and status handlers both
            // report to this callback.
            _callback = Option.FromReference(callback);

            // This path returns without touching the flag or subscribing, so a later Cancel only
            // traces that nothing was started.
            if (_deanonymizationService.IsDeanonymizationRequired)
            {
                _deanonymizationService.Deanonymize(uisToken, this);
                return this;
            }

            // Example: the first call swaps 0 for 1 and sees 0, so it subscribes and registers. A
            // second call before cancellation sees 1 and only traces. A finished registration
            // leaves the flag at 1.
            if (Interlocked.CompareExchange(ref _cancelRegistrationLock, 1, 0) == 0)
            {
                SubscribeToEvents();

                // Only lengths are traced, such as 12#40 for a 12-character id and a 40-character
                // token.
                Tracer.TraceInformation($"Registration by token started({accountId.Length}#{uisToken.Length})");
                _ucpClientFactory.Value.RegisterByUisToken(accountId, uisToken);
            }
            else
            {
                Tracer.TraceInformation("Uis token registration was already started");
            }

            return this;
        }

        public void Cancel()
        {
            Tracer.TraceInformation("Canceling uis token registration");

            UnsubscribeFromEvents();
            CancelRegistration();
        }

        public void OnUcpRegistered()
        {
            // Handlers are removed before the callback runs, and the flag stays at 1.
            UnsubscribeFromEvents();

            _callback.Do(c => c.OnSuccess());
        }

        public void OnUcpError(int errorCode)
        {
            UnsubscribeFromEvents();

            _callback.Do(c => c.OnError(errorCode));
        }

        public void OnRegistrationFailed(int errorCode)
        {
            // The code is traced in hexadecimal. Unlike OnUcpError, this path neither unsubscribes
            // nor notifies the callback; it only cancels.
            Tracer.TraceWarning($"Canceling uis token registration on error {errorCode:X}");

            CancelRegistration();
        }

        void SubscribeToEvents()
        {
            _ucpConnectionStatusEventSubscription.Value.OnConnectionStatusChangedEvent += _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpAccountStatusEventSubscription.Value.OnRegistrationFailedEvent += _ucpStatusWatcher.OnRegistrationFailed;
        }

        void UnsubscribeFromEvents()
        {
            _ucpConnectionStatusEventSubscription.Value.OnConnectionStatusChangedEvent -= _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpAccountStatusEventSubscription.Value.OnRegistrationFailedEvent -= _ucpStatusWatcher.OnRegistrationFailed;
        }

        void CancelRegistration()
        {
            if (Interlocked.CompareExchange(ref _cancelRegistrationLock, 0, 1) == 1)
            {
                _ucpClientFactory.Value.CancelRegistration();
                Tracer.TraceInformation("Uis token registration canceled");
            }
            else
                Tracer.TraceInformation("Uis token registration was already canceled or not started at all");
        }

        /// <summary>
        /// The failure is reported twice: the callback is interrupted, then the deanonymization
        /// controller gets the raw code.
        /// </summary>
        public bool DeanonymizationFail(int result)
        {
            Tracer.TraceError($"Deanonymization failed with code = {result}");

            _callback.Do(c => c.OnInterrupt());
            _deanonymizationController.OnDeanonymizationFailed(result);

            return true;
        }

        /// <summary>
        /// The account name is not used, and success is reported the same way as a finished token
        /// registration.
        /// </summary>
        public bool DeanonymizationSuccess(string accountName)
        {
            Tracer.TraceInformation($"Deanonymization succeeded");

            _callback.Do(c => c.OnSuccess());

            return true;
        }
    }
}
