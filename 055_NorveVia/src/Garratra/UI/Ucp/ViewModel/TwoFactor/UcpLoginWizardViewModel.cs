/*
 * Runs a multi-step account sign-in wizard. It keeps the current wizard state, maps each state to
 * a child view model built by the service factory, and passes callbacks from the login, single
 * sign-on and region services to the child for the state they switch to. Credential sign-in goes
 * through LoginAgreement, an optional agreement step, then Login, which shows the Progress state
 * and calls the session. Single sign-on starts in PerformSingleSignOn and continues through
 * agreement, profile-creation and region callbacks. The _ucpFlow field records which flow is
 * active and decides whether confirm, reject and cancel calls reach the single sign-on side. When
 * sign-in or registration completes, license info is requested and the next view is chosen from
 * the login scenario and the license state.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel.Deanonymization;
using NorveVia.Ksde.UI.Ucp.ViewModel.Login;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    /// <summary>
    /// The constructor hands this instance to the service factory several times, so the services
    /// and child view models it builds call back through the interfaces listed here, and the
    /// overridden On... methods receive the results.
    /// </summary>
    public sealed class UcpLoginWizardViewModel : UcpLoginWizardViewModelBase,
        INavigationAware<UcpLoginWizardViewModelParameters>,
        INavigationAware,
        ILoginCommandController,
        ICaptchaController,
        INavigationController,
        IDeanonymizationController,
        IMainWindowActivationButtonStateAware
    {
        /// <summary>
        /// Backing field for CurrentState, written only by its setter so children are deactivated
        /// and activated; it holds the enum's default value until first set.
        /// </summary>
        private UcpLoginWizardState _currentState;
        /// <summary>
        /// Set by SetParameters and read by CreateAccount, OnLoginCompleted and FinishLogin; it is
        /// also pushed into parameter-aware children every time CurrentStateViewModel is read.
        /// </summary>
        private UcpLoginWizardViewModelParameters _loginParameters;
        /// <summary>
        /// Stored by OnProfileCreateRequested; OnRegionSelected and OnRegionDismissed guard that it
        /// has been set before using it.
        /// </summary>
        private ISingleSignOnProfileCreateController _singleSignOnProfileCreateController;
        /// <summary>
        /// Stored only when OnBrinenoAgreementRequested shows the agreement step; Login and
        /// OnAgreementRejected require it while the flow is SSO.
        /// </summary>
        private ISingleSignOnBrinenoAgreementController _singleSignOnBrinenoAgreementController;

        private readonly UcpLoginService _session;
        /// <summary>
        /// One child view model per wizard state. CurrentStateViewModel indexes it directly, so
        /// every state CurrentState can take needs an entry, because a missing key throws.
        /// </summary>
        private readonly IDictionary<UcpLoginWizardState, UcpLoginWizardViewModelBase> _viewModelDictionary;

        private readonly ViewLauncher _viewLauncher;
        private readonly NavigationController _navigationController;

        private readonly LicenseStateService _licenseStateService;
        private readonly AgreementsManager _agreementsManager;
        private readonly LicenseRequesterProxy _licenseRequester;

        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly UcpRegionDefinitionService _regionService;
        private readonly UcpSingleSignOnService _ucpSingleSignOnService;

        private readonly GuiBlockingChecker _guiBlockingChecker;

        public InteractionRequest UcpLogoutSuccessInteractionRequest { get; } = new InteractionRequest();

        public InteractionRequest DeanonymizationFailedNotification { get; } = new InteractionRequest();

        /// <summary>
        /// Default until PerformSingleSignOn switches it to SSO; LoginAgreement switches it back,
        /// so it reflects the most recent way sign-in was started.
        /// </summary>
        private UcpFlow _ucpFlow = UcpFlow.Default;

        public UcpLoginWizardViewModel(
            UcpServiceFactory serviceFactory,
            NavigationControllers navigationControllers,
            ProductUrlProvider productUrlProvider,
            ViewLauncher viewLauncher,
            LicenseStateService licenseStateService,
            AgreementsManager agreementsManager,
            LicenseRequesterProxy licenseRequester,
            VpnProviderModeFacade vpnProviderModeFacade,
            GuiBlockingChecker guiBlockingChecker)
        {
            // These three are only checked, not stored: the factory and controllers are used
            // inside this constructor, and productUrlProvider is captured by the portal-link
            // command's lambda.
            Guard.ArgumentIsNotNull(serviceFactory, nameof(serviceFactory));
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            _licenseRequester = Guard.EnsureArgumentIsNotNull(licenseRequester, nameof(licenseRequester));
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
            _guiBlockingChecker = Guard.EnsureArgumentIsNotNull(guiBlockingChecker, nameof(guiBlockingChecker));

            _navigationController = GetNavigationController(navigationControllers);

            // The region and single sign-on services must exist before CreateLoginViewModels,
            // which receives both of them.
            _regionService = serviceFactory.CreateRegionDefinitionService(this);
            _session = serviceFactory.CreateLoginService(this, this);
            _ucpSingleSignOnService = serviceFactory.CreateSingleSignOnService(this);
            _viewModelDictionary = serviceFactory.CreateLoginViewModels(
                this,
                this,
                this,
                _regionService,
                _ucpSingleSignOnService);

            // Subscribed once for the object's lifetime, unlike the navigation and VPN-mode
            // handlers that OnNavigatedTo attaches and OnNavigatedFrom detaches.
            _regionService.RegionSelectionChanged += OnRegionSelection;

            OpenMyDaldarioLinkCommand = new NavigateExternalCommand(() =>
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.GetGeneralPortalLink()));

            // Checks run in priority order: a blocking view wins even when the GUI is also
            // blocked, the tutorial is shown only when no blocking view applied, and ordinary back
            // navigation happens only when neither condition holds.
            GoBackCommand = new DelegateCommand(() =>
            {
                if (_viewLauncher.TryToShowBlockingView(navigateToTutorial: true))
                {
                    Tracer.TraceInformation($"Show blocking view on going back from UCP login");
                    return;
                }

                if (_vpnProviderModeFacade.IsGuiBlocked)
                {
                    Tracer.TraceInformation("Going from UCP login back to Tutorial because GUI blocked");
                    _viewLauncher.ShowTutorial();
                    return;
                }

                Tracer.TraceInformation($"Regular going back from UCP login because blocking view was not shown and GUI not blocked");
                _navigationController.GoBackCommand.Execute(null);
            });
        }

        /// <summary>
        /// Reading this property has a side effect: each read passes _loginParameters to the child
        /// when it implements the parameter-aware interface, so a child sees parameters set after
        /// it was created.
        /// </summary>
        public UcpLoginWizardViewModelBase CurrentStateViewModel
        {
            get
            {
                var viewModel = _viewModelDictionary[CurrentState];

                viewModel.As<INavigationAware<UcpLoginWizardViewModelParameters>>()
                    .Do(vm => vm.SetParameters(_loginParameters));

                return viewModel;
            }
        }

        public ICommand OpenMyDaldarioLinkCommand { get; }

        public ICommand GoBackCommand { get; }

        /// <summary>
        /// Example: with the GUI blocked and the wizard at Captcha this is true; at Progress it is
        /// false; with the GUI not blocked it is false in every state.
        /// </summary>
        public bool IsGoBackCommandVisible =>
            _vpnProviderModeFacade.IsGuiBlocked
            && CurrentState.NotIn(UcpLoginWizardState.Progress);

        public UcpLoginWizardState CurrentState
        {
            get { return _currentState; }
            // The old child is deactivated before the field changes, because CurrentStateViewModel
            // reads the field; assigning the same value again still deactivates and reactivates
            // that child and raises all three notifications.
            set
            {
                CurrentStateViewModel.As<IActivationAware>()
                    .Do(vm => vm.Deactivate());

                _currentState = value;

                Tracer.TraceInformation($"Current ucp login wizard state: {value}");

                CurrentStateViewModel.As<IActivationAware>()
                    .Do(vm => vm.Activate());

                RaisePropertyChanged(nameof(CurrentState));
                RaisePropertyChanged(nameof(CurrentStateViewModel));
                // IsGoBackCommandVisible depends on CurrentState, so it must be re-raised with
                // each state change.
                RaisePropertyChanged(nameof(IsGoBackCommandVisible));
            }
        }

        public bool IsActivationButtonVisible => false;

        /// <summary>
        /// Only a child of type UcpLoginFormViewModel follows the wizard's activation here; other
        /// IActivationAware children are activated only by the CurrentState setter.
        /// </summary>
        public override void Activate()
        {
            base.Activate();

            CurrentStateViewModel
                .As<UcpLoginFormViewModel>()
                .Do(vm => vm.Activate());
        }

        public override void Deactivate()
        {
            base.Deactivate();

            CurrentStateViewModel
                .As<UcpLoginFormViewModel>()
                .Do(vm => vm.Deactivate());
        }

        /// <summary>
        /// These handlers are attached only while this view is current and removed again in
        /// OnNavigatedFrom.
        /// </summary>
        public override void OnNavigatedTo(NavigationContext context)
        {
            _navigationController.NavigatingBack += OnNavigatingBack;
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
        }

        public override void OnNavigatedFrom(NavigationContext context)
        {
            _navigationController.NavigatingBack -= OnNavigatingBack;
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;

            _guiBlockingChecker.ResumeInterruptions();
        }

        /// <summary>
        /// The current child gets the first chance to cancel. If it does, the wizard leaves the
        /// state unchanged; otherwise only EnterCredentials lets the navigation leave this view.
        /// </summary>
        public override void OnNavigatingBack(object sender, NavigationEventArgs e)
        {
            base.OnNavigatingBack(sender, e);
            CurrentStateViewModel.OnNavigatingBack(sender, e);

            if (e.Cancel)
                return;

            switch (CurrentState)
            {
                case UcpLoginWizardState.EnterCredentials:
                    // Go back to another view is allowed
                    break;
                // OnAgreementRejected runs before the state change and only reaches the single
                // sign-on side in the SSO flow.
                case UcpLoginWizardState.AcceptAgreements:
                    e.Cancel = true;
                    OnAgreementRejected();
                    CurrentState = UcpLoginWizardState.EnterCredentials;
                    break;
                // OnRegionDismissed requires the profile-create controller stored by
                // OnProfileCreateRequested. Example: at RegionList, back goes to UserRegion; a
                // second back cancels profile creation and returns to EnterCredentials.
                case UcpLoginWizardState.UserRegion:
                    e.Cancel = true;
                    OnRegionDismissed();
                    CurrentState = UcpLoginWizardState.EnterCredentials;
                    break;
                case UcpLoginWizardState.RegionList:
                    e.Cancel = true;
                    CurrentState = UcpLoginWizardState.UserRegion;
                    break;
                // Covers Progress, Captcha, SecretCode and any other state: back is cancelled, and
                // Retry resets the session and returns to the credentials form.
                default:
                    e.Cancel = true;
                    Retry();
                    break;
            }
        }

        /// <summary>
        /// When the parameters carry account data, sign-in starts at once through Login, so the
        /// agreement check in LoginAgreement is skipped and the current _ucpFlow decides the path.
        /// </summary>
        public void SetParameters(UcpLoginWizardViewModelParameters parameters)
        {
            _loginParameters = parameters;
            _loginParameters.AccountData.Do(data =>
            {
                var loginData = new UcpLoginData
                {
                    Login = data.Login,
                    Password = data.Password,
                    CaptchaToken = data.CaptchaToken
                };

                Login(loginData);
            });
        }

        public void Cancel()
        {
            // Cancel has no separate behaviour and runs the full Retry sequence.
            TraceCall(nameof(Cancel));

            Retry();
        }

        /// <summary>
        /// Order matters: the session is reset and any single sign-on cancelled first, then the
        /// Progress child is reset even though it may not be current, and only after switching is
        /// the credentials child told to retry.
        /// </summary>
        public void Retry()
        {
            TraceCall(nameof(Retry));

            _session.Reset();
            CancelSingleSignOn();
            _viewModelDictionary[UcpLoginWizardState.Progress].OnRetry();
            CurrentState = UcpLoginWizardState.EnterCredentials;
            CurrentStateViewModel.OnRetry();
        }

        public void Login(UcpLoginData data)
        {
            // In the SSO flow credentials were already handled by the provider; this call only
            // confirms the agreement, so the controller stored in OnBrinenoAgreementRequested must be
            // set and data may be null.
            if (_ucpFlow == UcpFlow.SSO)
            {
                Guard.IsNotNull(_singleSignOnBrinenoAgreementController, nameof(_singleSignOnBrinenoAgreementController));
                _singleSignOnBrinenoAgreementController.OnAgreementAccepted();

                CurrentState = UcpLoginWizardState.Progress;
                CurrentStateViewModel.OnLogin(data);
            }
            else
            {
                // Only a representation produced by ToSensitiveTracesRepresentation reaches the
                // trace, and the secret code is reduced to empty or not: for a null code the
                // lifted comparison is false, so the trace reads "is empty".
                Guard.IsNotNull(data, "Login data not set after agreement view model in ucp login wizard");
                TraceCall($"{nameof(Login)} user '{data.Login.ToSensitiveTracesRepresentation()}'," +
                         $" Captcha '{data.CaptchaToken}'" +
                         $" SecretCode {(data.SecretCode?.Length > 0 ? "not" : "is")} empty");

                // Progress becomes current and gets the data before SignIn, so that child is
                // already shown when the session starts reporting back.
                CurrentState = UcpLoginWizardState.Progress;
                CurrentStateViewModel.OnLogin(data);
                _session.SignIn(data);
            }
        }

        /// <summary>
        /// Entry point for credential sign-in. It forces the default flow, so an earlier single
        /// sign-on attempt no longer changes how Login, Retry or cancellation behave.
        /// </summary>
        public void LoginAgreement(UcpLoginData data)
        {
            SetUcpFlow(UcpFlow.Default);

            Guard.IsNotNull(data, "Login data not set after credentials view model in ucp login wizard");

            TraceCall($"Try login user '{data.Login.ToSensitiveTracesRepresentation()}'," +
                     $" Captcha '{data.CaptchaToken}'" +
                     $" SecretCode {(data.SecretCode?.Length > 0 ? "not" : "is")} empty");

            // The session is reset before a new attempt whether or not the agreement step follows.
            _session.Reset();

            // When the agreement is required, the data is handed to the agreement child and Login
            // is not called on that path.
            if (ShouldAcceptAgreement())
            {
                Tracer.TraceInformation($"Show agreement on login");
                CurrentState = UcpLoginWizardState.AcceptAgreements;
                CurrentStateViewModel.OnLogin(data);
            }
            else
                Login(data);
        }

        public void CreateAccount()
        {
            TraceCall(nameof(CreateAccount));

            // The view is kept in history and navigation allowed while registration is opened;
            // OnLoginCompleted later clears KeepInHistory.
            Options.KeepInHistory = true;
            EnableNavigation();

            // ErrorActivationAccountBasedCode passes its activation code only when one is present;
            // that scenario without a code matches neither branch and opens plain registration.
            if (_loginParameters.UcpLoginParameters.HasValue 
                && _loginParameters.UcpLoginParameters.Value.Scenario == UcpLoginScenario.ErrorActivationAccountBasedCode
                && _loginParameters.UcpLoginParameters.Value.ActivationCode.HasValue)
            {
                _viewLauncher.ShowUcpRegistrationView(new UcpRegistrationWizardViewModelParameters
                {
                    Scenario = UcpRegistrationScenario.ErrorActivationAccountBasedCode,
                    ActivationCode = Option.Some(_loginParameters.UcpLoginParameters.Value.ActivationCode.Value)
                });          
            }
            else if (_loginParameters.UcpLoginParameters.HasValue
                     && _loginParameters.UcpLoginParameters.Value.Scenario == UcpLoginScenario.AnonymousActivationDisabled)
            {
                _viewLauncher.ShowUcpRegistrationView(new UcpRegistrationWizardViewModelParameters
                {
                    Scenario = UcpRegistrationScenario.AnonymousActivationDisabled
                });
            }
            else
            {
                _viewLauncher.ShowUcpRegistrationView();
            }
        }

        public void RenewSecretCode()
        {
            TraceCall(nameof(RenewSecretCode));

            _session.RenewSecretCode();
        }

        /// <summary>
        /// The whole data goes to the Progress child for display, but only SecretCode is sent to
        /// the session; login and captcha appear only in the trace.
        /// </summary>
        public void SendSecretCode(UcpLoginData data)
        {
            TraceCall($"{nameof(Login)} user '{data.Login.ToSensitiveTracesRepresentation()}'," +
                     $" Captcha '{data.CaptchaToken}'" +
                     $" SecretCode {(data.SecretCode?.Length > 0 ? "not" : "is")} empty");

            CurrentState = UcpLoginWizardState.Progress;
            CurrentStateViewModel.OnLogin(data);
            _session.SendSecretCode(data.SecretCode);
        }

        /// <summary>
        /// DisableNavigation and EnableNavigation only toggle CanNavigateFrom; EnableNavigation is
        /// also called by CreateAccount and OnLoginCompleted.
        /// </summary>
        public void DisableNavigation()
        {
            Tracer.TraceInformation("Disable navigation");
            Options.CanNavigateFrom = NavigateFromPermission.Deny;
        }

        public void EnableNavigation()
        {
            Tracer.TraceInformation("Enable navigation");
            Options.CanNavigateFrom = NavigateFromPermission.Allow;
        }

        /// <summary>
        /// Reached from the session, from OnRegistered and from OnDeanonymizationSuccess, so every
        /// successful path ends in the same license check.
        /// </summary>
        public override void OnLoginCompleted()
        {
            base.OnLoginCompleted();

            Options.KeepInHistory = false;
            EnableNavigation();

            // Null when no login parameters were given; comparing a null scenario with any value
            // gives false.
            var loginScenario = _loginParameters.UcpLoginParameters.LiftToNullable(v => v.Scenario);

            // The result callback is marshalled to the UI thread with InUiSync before any view is
            // shown.
            _licenseRequester.ForseRequestLicenseInfo(result =>
            {
                Executers.InUiSync(() =>
                {
                    // FinishLogin is passed as the continuation of the blocking view; when none
                    // applies it is called directly, and a missing result still finishes the
                    // login. Example: with no parameters the scenario is null, the comparison is
                    // false, and the flag passed is true.
                    if (result.HasValue)
                    {
                        Tracer.TraceInformation("Succesfully recieved license info, check for blocking conditions");
                        // Не отображаем view блокировки после заполнения данных аккаунта при регистрации UCP по OLA коду
                        if (!_viewLauncher.TryToShowBlockingView(result.Value,
                                !(loginScenario == UcpLoginScenario.ErrorActivationAccountBasedCode),
                                FinishLogin))
                        {
                            Tracer.TraceInformation("No blocking conditions were met, finish login");
                            FinishLogin();
                        }
                    }
                    else
                    {
                        Tracer.TraceWarning("Failed to receive license info, finish login");
                        FinishLogin();
                    }
                });
            });
        }

        public override void OnSessionCreated()
        {
            base.OnSessionCreated();
            // The Progress child is notified directly, whether or not it is the current state.
            _viewModelDictionary[UcpLoginWizardState.Progress].OnSessionCreated();
        }

        public override void OnWrongCredentials(UcpResultCode resultCode)
        {
            base.OnWrongCredentials(resultCode);
            // Unlike OnSessionError, wrong credentials do not cancel single sign-on before
            // returning to the form that shows the code.
            CurrentState = UcpLoginWizardState.EnterCredentials;
            CurrentStateViewModel.OnWrongCredentials(resultCode);
        }

        public override void OnSessionError(UcpResultCode resultCode)
        {
            base.OnSessionError(resultCode);
            // Single sign-on is cancelled before the state changes, so the provider side is
            // stopped before the credentials form reports the error.
            CancelSingleSignOn();
            CurrentState = UcpLoginWizardState.EnterCredentials;
            CurrentStateViewModel.OnSessionError(resultCode);
        }

        public override void OnLoginCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
        {
            base.OnLoginCaptchaRequired(captchaParameters, resultCode);
            CurrentState = UcpLoginWizardState.Captcha;
            CurrentStateViewModel.OnLoginCaptchaRequired(captchaParameters, resultCode);
        }

        public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
        {
            _session.RenewTextImageCaptcha(callback);
        }

        public void SendCaptchaToken(CaptchaType captchaType, string captchaToken)
        {
            // Unlike Login, the Progress child gets no data here; only the session receives the
            // token.
            CurrentState = UcpLoginWizardState.Progress;
            _session.SendCaptchaToken(captchaType, captchaToken);
        }

        public override void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode)
        {
            base.OnSecretCodeRequired(loginData, secretCode);
            CurrentState = UcpLoginWizardState.SecretCode;
            CurrentStateViewModel.OnSecretCodeRequired(loginData, secretCode);
        }

        /// <summary>
        /// Unwraps SecretCodeParams from the auth factor and follows the same path as
        /// OnSecretCodeRequired, including that base call.
        /// </summary>
        public override void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor)
        {
            base.OnSecretCodeRequired(loginData, authFactor.SecretCodeParams);
            CurrentState = UcpLoginWizardState.SecretCode;
            CurrentStateViewModel.OnSecretCodeRequired(loginData, authFactor.SecretCodeParams);
        }

        public override void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode)
        {
            base.OnWrongSecretCode(loginData, secretCode, resultCode);

            // Такой ситуации не должно возникать, но на всякий случай, вдруг сервер пошлет `USE_NEW - ENTER_SMS`, а мы перейдем на `ENTER_HOTP`
            if (CurrentState == UcpLoginWizardState.Progress)
            {
                CurrentState = UcpLoginWizardState.SecretCode;
            }

            // The SecretCode child is addressed through the dictionary, so it gets the error even
            // when the wizard is in a state other than Progress or SecretCode.
            _viewModelDictionary[UcpLoginWizardState.SecretCode].OnWrongSecretCode(loginData, secretCode, resultCode);
        }

        public override void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode)
        {
            base.OnSecretCodeError(loginData, secretCode, resultCode);

            // Такой ситуации не должно возникать, но на всякий случай, вдруг сервер пошлет `USE_NEW - ENTER_SMS`, а мы перейдем на `ENTER_HOTP`
            if (CurrentState == UcpLoginWizardState.Progress)
            {
                CurrentState = UcpLoginWizardState.SecretCode;
            }

            _viewModelDictionary[UcpLoginWizardState.SecretCode].OnSecretCodeError(loginData, secretCode, resultCode);
        }

        public override void OnSecretCodeRenewalError(UcpResultCode resultCode)
        {
            base.OnSecretCodeRenewalError(resultCode);
            // Renewal results go straight to the SecretCode child without changing the current
            // state.
            _viewModelDictionary[UcpLoginWizardState.SecretCode].OnSecretCodeRenewalError(resultCode);
        }

        public override void OnSecretCodeRenewed(SecretCodeParams secretCode)
        {
            base.OnSecretCodeRenewed(secretCode);
            _viewModelDictionary[UcpLoginWizardState.SecretCode].OnSecretCodeRenewed(secretCode);
        }

        public override void OnSecretCodeRenewed2(AuthFactorParams authFactor)
        {
            base.OnSecretCodeRenewed2(authFactor);
            // Only the SecretCodeParams part of the auth factor reaches the child.
            _viewModelDictionary[UcpLoginWizardState.SecretCode].OnSecretCodeRenewed(authFactor.SecretCodeParams);
        }

        /// <summary>
        /// The flow is set to SSO first, so any error or retry that follows cancels the single
        /// sign-on service.
        /// </summary>
        public void PerformSingleSignOn(IdentityProviderId id)
        {
            TraceCall($"Performing SSO with {id}");
            SetUcpFlow(UcpFlow.SSO);

            CurrentState = UcpLoginWizardState.Progress;
            _viewModelDictionary[UcpLoginWizardState.Progress].OnSingleSignOnStarted(id);

            // The continuation tells the Progress child that the session is initialized once the
            // asynchronous call completes.
            _ucpSingleSignOnService.PerformSingleSignOnAsync(id, this).ContinueOnUi(() =>
                _viewModelDictionary[UcpLoginWizardState.Progress].OnSingleSignSessionIsInitialized());
        }

        public override void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController)
        {
            Guard.ArgumentIsNotNull(brinenoAgreementController, nameof(brinenoAgreementController));

            base.OnBrinenoAgreementRequested(brinenoAgreementController);

            // When the agreement is needed, the controller is kept and the user's acceptance later
            // arrives through Login in the SSO flow; otherwise it is accepted at once and not
            // stored.
            if (ShouldAcceptAgreement())
            {
                TraceCall($"Show agreement in SSO flow");

                _singleSignOnBrinenoAgreementController = brinenoAgreementController;
                CurrentState = UcpLoginWizardState.AcceptAgreements;
            }
            else
            {
                TraceCall($"Skip agreement acceptance in SSO flow");
                brinenoAgreementController.OnAgreementAccepted();
            }
        }

        public override void OnUisTokenReceived()
        {
            base.OnUisTokenReceived();
            // The Progress child is told about the token before it is made current.
            _viewModelDictionary[UcpLoginWizardState.Progress].OnUisTokenReceived();
            CurrentState = UcpLoginWizardState.Progress;
        }

        public override void OnError(IdentityProviderId identityProviderId, UcpResultCode resultCode)
        {
            base.OnError(identityProviderId, resultCode);
            CancelSingleSignOn();
            CurrentState = UcpLoginWizardState.EnterCredentials;
            CurrentStateViewModel.OnError(identityProviderId, resultCode);
        }

        /// <summary>
        /// The region list is requested before switching to UserRegion, and the controller is
        /// stored for OnRegionSelected and OnRegionDismissed.
        /// </summary>
        public override void OnProfileCreateRequested(IdentityProviderId identityProviderId,
            ISingleSignOnProfileCreateController profileCreateController)
        {
            Guard.ArgumentIsNotNull(profileCreateController, nameof(profileCreateController));

            base.OnProfileCreateRequested(identityProviderId, profileCreateController);

            _regionService.RequestRegionList();
            _singleSignOnProfileCreateController = profileCreateController;
            CurrentState = UcpLoginWizardState.UserRegion;
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
            // A finished registration is handled exactly like a finished login.
            OnLoginCompleted();
        }

        public void ShowRegionSelection()
        {
            CurrentState = UcpLoginWizardState.RegionList;
        }

        public override void OnRegionSelected(string userRegion, string userLocale)
        {
            Guard.IsNotNull(_singleSignOnProfileCreateController, nameof(_singleSignOnProfileCreateController));

            // AdCompliance is the inverse of IsGdprRegion. A null, empty or whitespace region
            // gives IsRegionSelected false, while CountryCode still carries the raw value, for
            // example " ".
            var data = new UcpAccountRegistrationData
            {
                AdCompliance = !_agreementsManager.IsGdprRegion,
                IsRegionSelected = !string.IsNullOrWhiteSpace(userRegion),
                CountryCode = userRegion,
                Locale = userLocale
            };

            _singleSignOnProfileCreateController.ContinueProfileCreation(data);

            CurrentState = UcpLoginWizardState.Progress;
            CurrentStateViewModel.OnUisTokenReceived();
        }

        public override void OnRegionListError(UcpResultCode resultCode)
        {
            base.OnRegionListError(resultCode);
            CancelSingleSignOn();
            // OnSessionError cancels single sign-on too and returns the wizard to the credentials
            // form.
            OnSessionError(resultCode);
        }

        public void OnDeanonymizationFailed(int errorCode)
        {
            TraceCall("Login - deanonymization failed");

            // Cancellation runs on the calling thread, while the notification and state change are
            // marshalled to the UI thread.
            CancelSingleSignOn();

            Executers.InUiSync(() =>
            {
                DeanonymizationFailedNotification.Raise(
                    new DeanonymizationFailedNotificationViewModel(errorCode));

                CurrentState = UcpLoginWizardState.EnterCredentials;
            });
        }

        public void OnDeanonymizationSuccess(string accountName)
        {
            TraceCall("Login - deanonymization successful");
            // The account name is not used; a successful deanonymization is treated as a completed
            // login.
            OnLoginCompleted();
        }

        /// <summary>
        /// Scenario checks come before the license check. Example: ErrorActivationAccountBasedCode
        /// with a code reopens activation with both acceptance flags set;
        /// AnonymousActivationDisabled opens activation with false; otherwise DeviceLimitReached
        /// shows its warning, and anything else shows success.
        /// </summary>
        private void FinishLogin()
        {
            if (_loginParameters.UcpLoginParameters.HasValue
                && _loginParameters.UcpLoginParameters.Value.Scenario == UcpLoginScenario.ErrorActivationAccountBasedCode
                && _loginParameters.UcpLoginParameters.Value.ActivationCode.HasValue)
            {
                Tracer.TraceInformation("OnLogin completed - continue activation");

                _viewLauncher.ShowCodeActivationView(
                    new ActivationViewModelParameters(
                        _loginParameters.UcpLoginParameters.Value.ActivationCode.Value,
                        ActivationCodeSource.Standard)
                    {
                        CodeActivationAccepted = true,
                        IsAgreementAccepted = true
                    }
                );
            }
            else if (_loginParameters.UcpLoginParameters.HasValue
                     && _loginParameters.UcpLoginParameters.Value.Scenario == UcpLoginScenario.AnonymousActivationDisabled)
            {
                Tracer.TraceInformation("OnLogin completed - continue activation");

                _viewLauncher.ShowCodeActivationView(false);
            }
            else if (_licenseStateService.LicenseType.LicenseState  == LicenseState.DeviceLimitReached)
            {
                _viewLauncher.ShowDeviceLimitReachedWarning();
            }
            else
            {
                _viewLauncher.ShowUcpSuccess();
            }
        }

        private void OnRegionDismissed()
        {
            Guard.IsNotNull(_singleSignOnProfileCreateController, nameof(_singleSignOnProfileCreateController));
            _singleSignOnProfileCreateController.CancelProfileCreation();
        }

        private void OnAgreementRejected()
        {
            // In the default flow rejecting the agreement has no effect here beyond the state
            // change the caller makes.
            if (_ucpFlow == UcpFlow.SSO)
            {
                Guard.IsNotNull(_singleSignOnBrinenoAgreementController, nameof(_singleSignOnBrinenoAgreementController));
                _singleSignOnBrinenoAgreementController.OnAgreementRejected();
            }
        }

        private void OnRegionSelection(UcpRegionViewModel e)
        {
            CurrentState = UcpLoginWizardState.UserRegion;
            CurrentStateViewModel.OnRegionSelectionChanged(e);
        }

        /// <summary>
        /// True only when IsGdprRegion holds and the agreement has not been accepted yet; outside
        /// that region the agreement step is never shown.
        /// </summary>
        private bool ShouldAcceptAgreement()
        {
            return _agreementsManager.IsGdprRegion
                   && !_agreementsManager.IsAgreementAccepted(AgreementType.NorveViaCompanyIntegralAgreement);
        }

        /// <summary>
        /// Callers use this without checking the flow; in the default flow it does nothing.
        /// </summary>
        private void CancelSingleSignOn()
        {
            if (_ucpFlow == UcpFlow.SSO)
            {
                _ucpSingleSignOnService.CancelSingleSignOn();
            }
        }

        private void SetUcpFlow(UcpFlow flow)
        {
            Tracer.TraceInformation($"{nameof(UcpFlow)} is setting to {flow}");
            _ucpFlow = flow;
        }

        /// <summary>
        /// IsGoBackCommandVisible depends on IsGuiBlocked of the facade, so a mode change re-raises
        /// it through InUiAsync.
        /// </summary>
        private void OnVpnProviderModeChanged() => InUiAsync(() => RaisePropertyChanged(nameof(IsGoBackCommandVisible)));
    }
}
