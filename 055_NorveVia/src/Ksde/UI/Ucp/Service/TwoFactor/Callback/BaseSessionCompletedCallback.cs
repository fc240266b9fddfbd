/*
 * Finishes a two-factor session after the native side reports a result. On success it either hands
 * the UIS token to the deanonymization service, or subscribes a UcpStatusWatcher (built around
 * this object as its IUcpStatusHandler) to connection and account-status events and registers the
 * account by that token. OnUcpRegistered and OnUcpError detach those handlers and report to the
 * subclass or the session callback, while OnRegistrationFailed cancels the pending registration.
 * Subclasses supply the error, token-received and success steps.
 */
using System;
using System.Threading;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public abstract class BaseSessionCompletedCallback : UcpNativeCallback, IUcpStatusHandler
    {
        /// <summary>
        /// The Lazy wrappers call the factories only when registration starts, so the
        /// deanonymization path creates no client or subscriptions. Each keeps a single instance,
        /// so unsubscribing detaches from the same objects that were subscribed to.
        /// </summary>
        private readonly Lazy<IUcpClient> _ucpClientFactory;
        private readonly Lazy<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Lazy<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        private readonly DeanonymizationService _deanonymizationService;
        private readonly UcpStatusWatcher _ucpStatusWatcher;
        private readonly string _accountId;
        /// <summary>
        /// This is 0 until the first registration failure and 1 from then on for the life of this
        /// object.
        /// </summary>
        private int _cancelRegistrationLock;

        protected BaseSessionCompletedCallback(IUcpSessionCallback callback,
                                               UcpAccountData credentials,
                                               DeanonymizationService deanonymizationService,
                                               Func<IUcpClient> ucpClientFactory,
                                               Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
                                               Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
            : base(callback)
        {
            Guard.ArgumentIsNotNull(credentials);
            Guard.ArgumentIsNotNull(ucpClientFactory);
            Guard.ArgumentIsNotNull(deanonymizationService);
            Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription);
            Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription);

            _accountId = credentials.Login;
            _deanonymizationService = deanonymizationService;
            _ucpClientFactory = new Lazy<IUcpClient>(ucpClientFactory);
            _ucpAccountStatusEventSubscription = new Lazy<UcpAccountStatusEventSubscription>(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = new Lazy<UcpConnectionStatusEventSubscription>(ucpConnectionStatusEventSubscription);
            _ucpStatusWatcher = new UcpStatusWatcher(this);
        }
        
        public bool OnSuccess(UserAuthentication authentication)
        {
            Guard.ArgumentIsNotNull(authentication);
            // The token must be non-empty because both the deanonymization path and the
            // registration path use it.
            Guard.ArgumentIsNotNullOrEmpty(authentication.UisToken);

            TraceInfo($".{nameof(OnSuccess)}({StructLogger.ToString(authentication)})");

            // The subclass hook runs before the path is chosen, so it runs on both paths.
            OnReceivedUserAuthenticationImpl();

            // When deanonymization is required, registration is skipped and SubscribeToEvents is
            // never called, so the watcher is not attached on this path.
            if (_deanonymizationService.IsDeanonymizationRequired)
            {
                _deanonymizationService.Deanonymize(authentication.UisToken);
                return true;
            }

            // Subscribing before registering means status events raised once registration starts
            // already reach the watcher.
            SubscribeToEvents();

            var resultCode = _ucpClientFactory.Value.RegisterByUisToken(_accountId, authentication.UisToken);
            // A synchronous failure undoes the subscription and reports the code as a session
            // error. On sOk the outcome arrives later through the handler methods.
            if (resultCode != ResultCode.sOk)
            {
                Tracer.TraceWarning("Could not register by uis token");
                UnsubscribeFromEvents();
                Callback.OnSessionError((int)resultCode);
            }
            else
            {
                TraceInfo(" subscribed to uis token registration events");
            }

            return true;
        }

        public bool OnError(int resultCode)
        {
            TraceInfo($".{nameof(OnError)}({StructLogger.ToString(resultCode)})");

            OnErrorImpl(resultCode);

            return true;
        }

        public bool OnCaptchaError(int resultCode, CaptchaErrorParams error)
        {
            TraceInfo($".{nameof(OnCaptchaError)}({StructLogger.ToString(resultCode)}, {StructLogger.ToString(error)})");

            Callback.OnCaptchaError(resultCode);

            return true;
        }

        public bool OnCredentialsError(int resultCode, CredentialsErrorParams error)
        {
            TraceInfo($".{nameof(OnCredentialsError)}({StructLogger.ToString(resultCode)}, {StructLogger.ToString(error)})");

            Callback.OnCredentialsError(resultCode);

            return true;
        }

        public void OnUcpRegistered()
        {
            // Handlers are detached before the subclass's success step, so no further status
            // events reach this object.
            UnsubscribeFromEvents();
            OnSuccessImpl();
        }

        public void OnRegistrationFailed(int errorCode)
        {
            // CompareExchange swaps 0 for 1 only for the first caller, so CancelRegistration runs
            // at most once even if failures repeat or arrive on several threads. Later calls do
            // nothing.
            if (Interlocked.CompareExchange(ref _cancelRegistrationLock, 1, 0) == 0)
            {
                _ucpClientFactory.Value.CancelRegistration();
                Tracer.TraceWarning("Uis token registration canceled");
            }
        }

        public void OnUcpError(int errorCode)
        {
            UnsubscribeFromEvents();
            Callback.OnSessionError(errorCode);
        }

        protected abstract void OnErrorImpl(int resultCode);
        protected abstract void OnReceivedUserAuthenticationImpl();
        protected abstract void OnSuccessImpl();

        /// <summary>
        /// Both handlers belong to the one watcher built in the constructor, so the matching -= in
        /// UnsubscribeFromEvents removes the same delegates.
        /// </summary>
        private void SubscribeToEvents()
        {
            _ucpConnectionStatusEventSubscription.Value.OnConnectionStatusChangedEvent += _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpAccountStatusEventSubscription.Value.OnRegistrationFailedEvent += _ucpStatusWatcher.OnRegistrationFailed;
        }

        private void UnsubscribeFromEvents()
        {
            _ucpConnectionStatusEventSubscription.Value.OnConnectionStatusChangedEvent -= _ucpStatusWatcher.OnConnectionStatusChanged;
            _ucpAccountStatusEventSubscription.Value.OnRegistrationFailedEvent -= _ucpStatusWatcher.OnRegistrationFailed;
        }
    }
}
