/*
 * Decides whether the frontline product's activation code, or another product's account
 * credentials, should be offered, and writes the outcome into the shared
 * FrontlineProductActivationArtifacts. The decision draws on user settings, licence state,
 * registration status and the native facade. The constructor subscribes to facade connection,
 * licence, readiness, settings, connection status and credentials events, then runs both checks
 * once. UpdateActivationParameters re-evaluates the code on each of those events, and
 * UpdateOtherProductRegistrationData evaluates a given account id. AcceptCredentials,
 * DiscardCredentials and FrontlineCodeUsed mark the artifacts used, so the artifact setters reject
 * any later value.
 */
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Eka.Optional;

using LicenseTypes = NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

namespace NorveVia.Ksde.UI.Services.Activation
{
    /// <summary>
    /// The handler passes itself into each AutoRegistrationParameters it creates, so whoever holds
    /// those parameters can call back AcceptCredentials or DiscardCredentials.
    /// </summary>
    public sealed class FrontlineProductActivationArtifactsHandler : IAutoRegistrationCredentialsCallback
    {
        #region trace

        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.CodeActivation);

        #endregion

        #region data

        private readonly UcpService                                                           _ucpService;
        private readonly UserSettingsStorage                                                  _userSettingsStorage;
        private readonly InitializationService                                                _initializationService;
        private readonly LicenseStateService                                                  _licenseStateService;
        private readonly IKisFacadeProvider                                                   _kisFacadeProvider;
        private readonly KisFacadeConnectionEventsSubscription                                _kisFacadeConnectionEventsSubscription;
        private readonly IUcpRegistrationWithOtherProductCredentials                          _otherProductCredentials;
        private readonly UcpRegistrationWithOtherProductCredentialsEventsSubscription         _otherProductCredentialsEventsSubscription;

        /// <summary>
        /// Both options are None while the facade is unavailable. They are set together in
        /// TrySubscribeToKisLicenseEvents and reset together in UnsubscribeFromKisLicenseEvents.
        /// </summary>
        private Option<IKisLicenseEventsSubscription> _kisLicenseEventsSubscription = Option.None<IKisLicenseEventsSubscription>();
        private Option<KisLicenseEvents> _kisLicenseEvents                          = Option.None<KisLicenseEvents>();

        #endregion

        #region init

        public FrontlineProductActivationArtifactsHandler(
            UcpService                                                    ucpService,
            UserSettingsStorage                                           userSettingsStorage,
            InitializationService                                         initializationService,
            LicenseStateService                                           licenseStateService,
            IKisFacadeProvider                                            kisFacadeProvider,
            KisFacadeConnectionEventsSubscription                         kisFacadeConnectionEventsSubscription,
            IUcpRegistrationWithOtherProductCredentials                   otherProductCredentials,
            UcpRegistrationWithOtherProductCredentialsEventsSubscription  otherProductCredentialsEventsSubscription,
            FrontlineProductActivationArtifacts                           artifacts)
        {
            Guard.ArgumentIsNotNull(ucpService);
            Guard.ArgumentIsNotNull(userSettingsStorage);
            Guard.ArgumentIsNotNull(initializationService);
            Guard.ArgumentIsNotNull(licenseStateService);
            Guard.ArgumentIsNotNull(kisFacadeProvider);
            Guard.ArgumentIsNotNull(kisFacadeConnectionEventsSubscription);
            Guard.ArgumentIsNotNull(otherProductCredentials);
            Guard.ArgumentIsNotNull(otherProductCredentialsEventsSubscription);

            _ucpService                            = ucpService;
            _userSettingsStorage                   = userSettingsStorage;
            _initializationService                 = initializationService;
            _licenseStateService                   = licenseStateService;
            _kisFacadeProvider                     = kisFacadeProvider;
            _kisFacadeConnectionEventsSubscription = kisFacadeConnectionEventsSubscription;
            _otherProductCredentials               = otherProductCredentials;
            _otherProductCredentialsEventsSubscription = otherProductCredentialsEventsSubscription;
            Artifacts                              = artifacts;

            // Subscribing here covers a facade that is already connected at construction; later
            // connections are handled by OnFacadeConnected.
            TrySubscribeToKisLicenseEvents();
            _kisFacadeConnectionEventsSubscription.OnFacadeConnectedEvent += OnFacadeConnected;
            _kisFacadeConnectionEventsSubscription.OnFacadeDisconnectedEvent += OnFacadeDisconnected;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _initializationService.InitializationStateChanged += OnReadinessStateChanged;
            _userSettingsStorage.Changed += OnUserSettingsChanged;
            // The status-change arguments are discarded; every change triggers a full
            // re-evaluation.
            _ucpService.StatusChanged += (_, _) => OnUcpConnectionStatusChanged();


            Trace.TraceInformation("Subscribe to UcpRegistrationWithOtherProductCredentialsAvailableEvent");
            _otherProductCredentialsEventsSubscription.OnUcpRegistrationWithOtherProductCredentialsAvailableEvent += OnOtherProductCredentialsAvailable;

            // The initial evaluation stores a code that is already available, without waiting for
            // any event.
            UpdateActivationParameters();


            // Picks up an account that became available before the handler subscribed to the
            // credentials event above. Any result other than sOk means nothing is evaluated.
            var result = otherProductCredentials.GetAvailableRegistration(out var accountId);
            if (result == ResultCode.sOk)
            {
                UpdateOtherProductRegistrationData(accountId);
            }
        }

        #endregion

        public FrontlineProductActivationArtifacts Artifacts { get; }

        /// <summary>
        /// Used is set before the code is cleared. After that, the CodeActivation setter rejects
        /// every value that UpdateActivationParameters tries to store.
        /// </summary>
        public void FrontlineCodeUsed()
        {
            Trace.TraceInformation("Remember that frontline code have been used");
            Artifacts.Used = true;
            Artifacts.ClearCodeActivation();
        }

        /// <summary>
        /// Returns false until the licence service is initialized, whatever the licence type.
        /// </summary>
        private bool IsActivationAllowed => _licenseStateService.IsInitialized && _licenseStateService.LicenseType.IsEligibleForCodeActivation();

        /// <summary>
        /// Re-evaluation is queued through Executers.InUiAsync instead of running inside the event
        /// callback.
        /// </summary>
        private void OnReadinessStateChanged(ReadinessState _)
        {
            Executers.InUiAsync(() => { UpdateActivationParameters(); });
        }

        private void OnLicenseInfoChanged(LicenseTypes.BaseLicenseType _, LicenseTypes.BaseLicenseType __)
        {
            Executers.InUiAsync(() => { UpdateActivationParameters(); });
        }

        /// <summary>
        /// Runs inline, unlike the readiness and licence handlers.
        /// </summary>
        private void OnUcpConnectionStatusChanged()
        {
            UpdateActivationParameters();
        }

        private void OnFrontlineCodeActivatedEvent()
        {
            Trace.TraceInformation("Frontline code has been activated");
            UpdateActivationParameters();
        }

        /// <summary>
        /// The first three guards (setting hidden, activation not allowed, product registered) each
        /// clear any stored code. A missing facade or an empty code returns without touching the
        /// slot. For example, a registered product with a stored code has the code cleared, and the
        /// method returns before the facade is queried. Otherwise the code is cleared if it was
        /// already shown, or offered with source InheritedFromFrontlineProduct, subject to the
        /// setter's Used and credentials checks.
        /// </summary>
        private void UpdateActivationParameters()
        {
            if (!_userSettingsStorage.ShowOtherProductBrinenoCredsOrCodeActivation)
            {
                Trace.TraceWarning("Preinstalled creds or code activation were processed. Skip check of frontline code and clear it");
                Artifacts.ClearCodeActivation();
                return;
            }

            if (!IsActivationAllowed)
            {
                Trace.TraceWarning("Activation not allowed. Skip check of frontline code and clear it");
                Artifacts.ClearCodeActivation();
                return;
            }

            if (_ucpService.IsRegistered)
            {
                Trace.TraceWarning("Product is connected to BRINENO. Skip check of frontline code and clear it");
                Artifacts.ClearCodeActivation();
                return;
            }

            // Returning here keeps a previously stored code while the facade is unavailable.
            var result = _kisFacadeProvider.GetFacade(out var kisFacade);
            if (result != ResultCode.sOk)
            {
                Trace.TraceWarning("Kis facade is not connected");
                return;
            }

            var getActivationCodeStatus = kisFacade.GetActivationCode(out var activationCode);

            if (getActivationCodeStatus != ResultCode.sOk || string.IsNullOrEmpty(activationCode))
            {
                Trace.TraceWarning("Frontline code is unavailable");
                return;
            }

            // The value from this second GetActivationCode call is the one stored; a failure here
            // is traced as an error rather than as a warning.
            var getFrontlineActivationCodeStatus = kisFacade.GetActivationCode(out var frontlineActivationCode);

            if (getFrontlineActivationCodeStatus == ResultCode.sOk && !string.IsNullOrEmpty(frontlineActivationCode))
            {
                // The shown check takes the code string itself, so the result depends on which
                // code the facade currently returns.
                if (_userSettingsStorage.WasFrontlineActivationCodeShown(frontlineActivationCode))
                {
                    Trace.TraceInformation("Current frontline activation code was already shown");
                    Artifacts.ClearCodeActivation();
                }
                else
                {
                    // The CodeActivation setter may still drop this value if the artifacts are
                    // used or credentials are held.
                    Artifacts.CodeActivation = Option.Some(new ActivationViewModelParameters(frontlineActivationCode, ActivationCodeSource.InheritedFromFrontlineProduct));
                }
            }
            else
            {
                Trace.TraceError($"Failed to get frontline activation code with {getFrontlineActivationCodeStatus}");
            }
        }

        /// <summary>
        /// Only reacts to changes of ShowOtherProductBrinenoCredsOrCodeActivation; the passed value
        /// is ignored and the current setting is read from storage.
        /// </summary>
        private void OnUserSettingsChanged(string propertyName, object value)
        {
            if (propertyName == nameof(UserSettingsStorage.ShowOtherProductBrinenoCredsOrCodeActivation))
            {
                Trace.TraceInformation("User settings changed, update frontline product activation artifacts");
                UpdateActivationParameters();
                // If credentials are stored, their account is checked again. Turning the setting
                // off therefore discards that registration and clears the credentials.
                Artifacts.AutoRegistrationCredentials.Do(parameters => UpdateOtherProductRegistrationData(parameters.AccountId));
            }
        }

        #region li subscription

        private void OnFacadeConnected(IKisFacadeAdapter kisFacade)
        {
            Trace.TraceInformation("Kis facade connected");
            TrySubscribeToKisLicenseEvents();
        }

        private void OnFacadeDisconnected()
        {
            Trace.TraceInformation("Ksde facade disconnected");
            UnsubscribeFromKisLicenseEvents();
        }

        /// <summary>
        /// When no facade is available, both fields become None and nothing is attached; a later
        /// OnFacadeConnected retries. Lift turns the subscription interface into the events object
        /// returned by Subscribe.
        /// </summary>
        private void TrySubscribeToKisLicenseEvents()
        {
            _kisLicenseEventsSubscription = GetKisLicenseEventsSubscriptionInterface();
            _kisLicenseEvents = _kisLicenseEventsSubscription.Lift(subscription => subscription.Subscribe());
            _kisLicenseEvents.Do(events =>
            {
                events.OnKisLicenseChangedEvent += OnFrontlineCodeActivatedEvent;
                Trace.TraceInformation("Subscribed to kis license events");
            });
        }

        /// <summary>
        /// The events object is handed back to the subscription's Unsubscribe before the handler is
        /// detached. Both fields are reset even when nothing was subscribed, so calling this twice
        /// is harmless.
        /// </summary>
        private void UnsubscribeFromKisLicenseEvents()
        {
            _kisLicenseEvents.Do(events =>
            {
                _kisLicenseEventsSubscription.Do(subscription => subscription.Unsubscribe(events));
                events.OnKisLicenseChangedEvent -= OnFrontlineCodeActivatedEvent;
                Trace.TraceInformation("Unsubscribed from kis license events");
            });

            _kisLicenseEventsSubscription = Option.None<IKisLicenseEventsSubscription>();
            _kisLicenseEvents = Option<KisLicenseEvents>.None;
        }

        /// <summary>
        /// A non-sOk result is only traced; the out value is wrapped with Option.FromReference
        /// whatever the result code.
        /// </summary>
        private Option<IKisLicenseEventsSubscription> GetKisLicenseEventsSubscriptionInterface()
        {
            if (!TryGetFacade(out var kisFacade))
            {
                return Option.None<IKisLicenseEventsSubscription>();
            }

            var result = kisFacade.GetLicenseEventsSubscription(out var licenseEventsSubscription);

            if (result != ResultCode.sOk)
            {
                Trace.TraceError($"Can't get kis license evetns subscription, code={result}");
            }

            return Option.FromReference(licenseEventsSubscription);
        }

        private bool TryGetFacade(out IKisFacadeAdapter kisFacade)
        {
            var result = _kisFacadeProvider.GetFacade(out kisFacade);

            return result == ResultCode.sOk;
        }

        #endregion

        #region registration with other product account

        /// <summary>
        /// Marks the artifacts used and clears the credentials before starting registration, so
        /// neither a code nor credentials can be stored afterwards. E_UcpAlreadyStarted is treated
        /// like sOk; any other failing code goes to Guard.Fail.
        /// </summary>
        public void AcceptCredentials(AutoRegistrationParameters autoRegistrationParameters)
        {
            Trace.TraceInformation($"{autoRegistrationParameters} accepted");

            Artifacts.Used = true;
            Artifacts.ClearAutoRegistrationCredentials();

            var result = _otherProductCredentials.StartRegistration(autoRegistrationParameters.AccountId);
            if (result != ResultCode.sOk && result != ResultCode.E_UcpAlreadyStarted)
            {
                Guard.Fail("Failed to accept {0} with error {1}", autoRegistrationParameters, result);
            }
        }

        /// <summary>
        /// Performs the same marking and clearing as AcceptCredentials, then asks the provider to
        /// discard the account's registration; the returned result code is not examined.
        /// </summary>
        public void DiscardCredentials(AutoRegistrationParameters autoRegistrationParameters)
        {
            Trace.TraceInformation($"{autoRegistrationParameters} rejected");

            Artifacts.Used = true;
            Artifacts.ClearAutoRegistrationCredentials();
            _otherProductCredentials.DiscardRegistration(autoRegistrationParameters.AccountId);
        }

        #endregion

        #region ucp subscription

        /// <summary>
        /// The event payload is the account id, which is passed straight to the evaluation.
        /// </summary>
        private void OnOtherProductCredentialsAvailable(string ucpAccountId)
        {
            Trace.TraceInformation($"Other product account found, {ucpAccountId}");
            UpdateOtherProductRegistrationData(ucpAccountId);
        }

        /// <summary>
        /// Three guards run in order: setting hidden, a non-empty activation code from the facade,
        /// and the product already registered. Each discards the account's registration and clears
        /// the stored credentials. For example, if the facade returns a code, the account is
        /// discarded even when no code is stored in the artifacts. Only when all three guards pass
        /// are credentials stored, with this handler as callback; the setter still drops them if
        /// the artifacts are used or a code is held.
        /// </summary>
        private void UpdateOtherProductRegistrationData(string accountId)
        {
            if (!_userSettingsStorage.ShowOtherProductBrinenoCredsOrCodeActivation)
            {
                Trace.TraceInformation($"Preinstalled creds or code activation were processed - block registration with other product account [{accountId}]");
                _otherProductCredentials.DiscardRegistration(accountId);
                Artifacts.ClearAutoRegistrationCredentials();
                return;
            }

            // The checks short-circuit, so an unavailable facade or a failed code lookup counts as
            // "no code" and evaluation continues.
            if (_kisFacadeProvider.GetFacade(out var kisFacade) == ResultCode.sOk && kisFacade.GetActivationCode(out var value) == ResultCode.sOk && !string.IsNullOrEmpty(value))
            {
                Trace.TraceInformation($"Frontline product activation code available - block registration with other product account [{accountId}]");
                _otherProductCredentials.DiscardRegistration(accountId);
                Artifacts.ClearAutoRegistrationCredentials();
                return;
            }

            if (_ucpService.IsRegistered)
            {
                Trace.TraceInformation($"Product is already registered, skip other product credentials");
                _otherProductCredentials.DiscardRegistration(accountId);
                Artifacts.ClearAutoRegistrationCredentials();
                return;
            }

            Trace.TraceInformation("Fill other product credentials");
            Artifacts.AutoRegistrationCredentials = Option.Some(new AutoRegistrationParameters(AutoRegistrationType.OtherProduct, accountId, this));
        }

        #endregion
    }
}
