/*
 * Finishes a two-factor sign-in or sign-up session by turning its account id and token into UCP
 * registration. When the base class reports success, the token either goes to the deanonymization
 * service, or this object subscribes to connection and account-status events and asks the UCP
 * client to register by that token. The IUcpStatusHandler methods, handed to a status watcher
 * built over this object, end that flow: they unsubscribe and report success or error. Three
 * sealed subclasses map the error, received-authentication and success hooks to login, secret-code
 * or sign-up callback methods.
 */
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.ReceivedUserAuthentication;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp.Account;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Logging;
using NorveVia.UI.Framework.Modularity.EventAccumulator;
using System;
using System.Threading;
using AuthFactorParams = NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public abstract class BaseSignSessionCompletedCallback: BaseSessionCompletedCallback, IUcpStatusHandler
    {
        /// <summary>
        /// Lazy wrappers run each factory at most once, so subscribe, unsubscribe and cancel share
        /// one client and one pair of event sources. Even UnsubscribeFromEvents will create a
        /// source on first touch.
        /// </summary>
        private readonly Lazy<IUcpClient> _ucpClientFactory;
        private readonly Lazy<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Lazy<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;
        private readonly DeanonymizationService _deanonymizationService;
        private readonly UcpStatusWatcher _ucpStatusWatcher;
        /// <summary>
        /// Holds 0 until the first registration failure, then 1; it is never reset, so cancellation
        /// can happen at most once per instance.
        /// </summary>
        private int _cancelRegistrationLock;

        /// <summary>
        /// Guards throw on a null client factory, deanonymization service or either event-source
        /// factory. Nothing is resolved here because every dependency is wrapped in Lazy.
        /// </summary>
        protected BaseSignSessionCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials, DeanonymizationService deanonymizationService,
            Func<IUcpClient> ucpClientFactory, Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription, 
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription) : base(callback, credentials)
        {
            Guard.ArgumentIsNotNull(ucpClientFactory, nameof(ucpClientFactory));
            Guard.ArgumentIsNotNull(deanonymizationService, nameof(deanonymizationService));

            Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription, nameof(ucpAccountStatusEventSubscription));
            Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription, nameof(ucpConnectionStatusEventSubscription));

            _deanonymizationService = deanonymizationService;
            _ucpClientFactory = new Lazy<IUcpClient>(ucpClientFactory);
            _ucpAccountStatusEventSubscription = new Lazy<UcpAccountStatusEventSubscription>(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = new Lazy<UcpConnectionStatusEventSubscription>(ucpConnectionStatusEventSubscription);
            // The watcher is given this handler, so the watcher's handlers for connection and
            // registration-failure events are the ones attached and detached below.
            _ucpStatusWatcher = new UcpStatusWatcher(this);
        }

        /// <summary>
        /// Detaching first stops further status events from reaching this object before the
        /// subclass success hook reports completion.
        /// </summary>
        public void OnUcpRegistered()
        {
            UnsubscribeFromEvents();
            OnSuccessImpl();
            
        }
        public void OnRegistrationFailed(int errorCode)
        {
            // CompareExchange writes 1 only when the field is still 0. The first failure, even
            // when calls come from several threads, sees 0 and cancels. Every later call sees 1
            // and does nothing. This path neither unsubscribes nor reports an error to the
            // callback.
            if (Interlocked.CompareExchange(ref _cancelRegistrationLock, 1, 0) == 0)
            {
                var client = _ucpClientFactory.Value;
                client.CancelRegistration();
                Tracer.TraceWarning("Uis token registration canceled");
            }
        }

        /// <summary>
        /// Detaches from the events, then passes the code unchanged to the session callback.
        /// </summary>
        public void OnUcpError(int errorCode)
        {
            UnsubscribeFromEvents();
            Callback.OnSessionError(errorCode);
        }

        /// <summary>
        /// Always returns true. In the deanonymization branch nothing is subscribed and no
        /// registration starts, so the status handlers are not expected to fire for that session.
        /// </summary>
        protected override bool OnSuccessCallback(string accountId, string uisToken)
        {
            if (_deanonymizationService.IsDeanonymizationRequired)
            {
                _deanonymizationService.Deanonymize(uisToken);
                return true;
            }
            else
            {
                // Subscribing before RegisterByUisToken means status events raised during or right
                // after the call already have handlers attached.
                SubscribeToEvents();
                var resultCode = _ucpClientFactory.Value.RegisterByUisToken(accountId, uisToken);
                // A non-zero result ends the attempt at once. For example, 5 detaches the handlers
                // and calls OnSessionError(5). Zero leaves the subscriptions in place until a
                // status handler runs.
                if (resultCode != 0)
                {
                    Tracer.TraceWarning("Could not register by uis token");
                    UnsubscribeFromEvents();
                    Callback.OnSessionError((int)resultCode);
                }
                else
                {
                    TraceInfo($" subscribed to uis token registration events");
                }
                return true;
            }
        }

        /// <summary>
        /// Each call adds the handlers again, and each UnsubscribeFromEvents call removes one copy.
        /// Balanced calls are needed to avoid duplicate notifications.
        /// </summary>
        private void SubscribeToEvents()
        {
            var connectionStatusEvents = _ucpConnectionStatusEventSubscription.Value;
            connectionStatusEvents.OnConnectionStatusChangedEvent += _ucpStatusWatcher.OnConnectionStatusChanged;
            var accountStatusEvents = _ucpAccountStatusEventSubscription.Value;
            accountStatusEvents.OnRegistrationFailedEvent += _ucpStatusWatcher.OnRegistrationFailed;
        }

        private void UnsubscribeFromEvents()
        {
            var connectionStatusEvents = _ucpConnectionStatusEventSubscription.Value;
            connectionStatusEvents.OnConnectionStatusChangedEvent -= _ucpStatusWatcher.OnConnectionStatusChanged;
            var accountStatusEvents = _ucpAccountStatusEventSubscription.Value;
            accountStatusEvents.OnRegistrationFailedEvent -= _ucpStatusWatcher.OnRegistrationFailed;
        }
    }

    public sealed class SignInSessionCompletedCallback: BaseSignSessionCompletedCallback, ITwoFactorAccountLoginCompletionCallback
    {
        public SignInSessionCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials, DeanonymizationService deanonymizationService,
            Func<IUcpClient> ucpClientFactory, Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
            : base(callback, credentials, deanonymizationService, ucpClientFactory, ucpAccountStatusEventSubscription, ucpConnectionStatusEventSubscription)
        {
        }

        /// <summary>
        /// Converts the native parameters to the UI-side type before forwarding, and always reports
        /// the request as handled.
        /// </summary>
        public bool OnSecretCodeRequired(NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams secretCode)
        {
            Guard.ArgumentIsNotNull(secretCode, nameof(secretCode));

            TraceInfo($".OnSecredCodeRequired({StructLogger.ToString(secretCode)})");

            Callback.OnSecretCodeRequired(StructConverter.Convert(secretCode));
            return true;
        }

        /// <summary>
        /// Unwraps the auth-factor parameters and reuses the single-parameter overload, so both
        /// entry points log and convert the same way.
        /// </summary>
        public bool OnSecretCodeRequired2(AuthFactorParams authFactor)
        {
            Guard.ArgumentIsNotNull(authFactor, nameof(authFactor));

            TraceInfo($".OnSecredCodeRequired2({StructLogger.ToString(authFactor)})");

            return OnSecretCodeRequired(authFactor.SecretCodeParams); 
        }

        /// <summary>
        /// In sign-in, failures reported by the base class surface as login errors.
        /// </summary>
        protected override void OnErrorImpl(int resultCode)
        {
            Callback.OnLoginError(resultCode);
        }

        protected override void OnReceivedUserAuthenticationImpl()
        {
            // no implementation
        }

        protected override void OnSuccessImpl()
        {
            Callback.OnLoginCompleted();
        }
    }

    public sealed class SignInWithSecretCodeCompletedCallback: BaseSignSessionCompletedCallback, ISendSecretCodeCallback
    {
        public SignInWithSecretCodeCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials, DeanonymizationService deanonymizationService,
            Func<IUcpClient> ucpClientFactory, Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
                : base(callback, credentials, deanonymizationService, ucpClientFactory, ucpAccountStatusEventSubscription, ucpConnectionStatusEventSubscription)
        {
        }

        /// <summary>
        /// The error's secret-code parameters are optional. Lift converts them only when present
        /// and keeps None otherwise, so the callback always receives an option.
        /// </summary>
        public bool OnSecretCodeError(int resultCode, SecretCodeErrorParams error)
        {
            Guard.ArgumentIsNotNull(error, nameof(error));

            TraceInfo($".{nameof(OnSecretCodeError)}({StructLogger.ToString(resultCode)}, {StructLogger.ToString(error)})");
            Callback.OnSecredCodeError(resultCode, error.SecretCodeParams.Lift(StructConverter.Convert));

            return true;
        }

        protected override void OnErrorImpl(int resultCode)
        {
            // With no error details available, the same callback gets an empty option instead of
            // converted parameters.
            Callback.OnSecredCodeError(resultCode, Option.None<NorveVia.UI.Core.Shared.Ucp.SecretCodeParams>());
        }

        protected override void OnReceivedUserAuthenticationImpl()
        {
            // no implementation
        }

        protected override void OnSuccessImpl()
        {
            Callback.OnLoginCompleted();
        }
    }

    public sealed class SignUpSessionCompleteCallback : BaseSignSessionCompletedCallback, ITwoFactorAccountCreationCompletionCallback
    {
        public SignUpSessionCompleteCallback(IUcpSessionCallback callback, UcpAccountData credentials, DeanonymizationService deanonymizationService,
            Func<IUcpClient> ucpClientFactory, Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription, 
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
            : base(callback, credentials, deanonymizationService, ucpClientFactory, ucpAccountStatusEventSubscription, ucpConnectionStatusEventSubscription)
        {
        }

        protected override void OnErrorImpl(int resultCode)
        {
            Callback.OnSignupError(resultCode);
        }

        /// <summary>
        /// In sign-up only, receiving user authentication means the account now exists, which is
        /// reported before the final completion.
        /// </summary>
        protected override void OnReceivedUserAuthenticationImpl()
        {
            Callback.OnAccountCreated();
        }

        protected override void OnSuccessImpl()
        {
            Callback.OnSignupCompleted();
        }
    }
}
