/*
 * Drives the account registration wizard by switching a CurrentState value between sub view models
 * (form, captcha, progress) and forwarding registration, single sign-on and deanonymization
 * callbacks to whichever one applies. The constructor builds every service and sub view model from
 * the factory with this instance as callback and controller, so session events come back here and
 * are routed onward. Register and RegisterAfterCaptcha move to Progress and start sign-up; errors
 * and requests needing input return to the form, and Retry resets the session. On completion it
 * refreshes license info, may show a blocking view, and then FinishRegistration picks the next
 * view from the navigation parameters' scenario.
 */
#nullable enable

using System.Windows.Input;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Platform.Log;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Ksde.UI.Activation.Eka;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel.Deanonymization;
using NorveVia.Ksde.UI.Ucp.ViewModel.Registration;
using NorveVia.Ksde.UI.Services.VpnProviderMode;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;

#region public sealed class UcpRegistrationWizardViewModel : UcpRegistrationWizardViewModelBase, .

public sealed class UcpRegistrationWizardViewModel : UcpRegistrationWizardViewModelBase, INavigationAware<UcpRegistrationWizardViewModelParameters>,
    ISignUpCommandController,
    ICaptchaController,
    INavigationController,
    IDeanonymizationController,
    IMainWindowActivationButtonStateAware
{
    #region private UcpRegistrationWizardState _currentState;

    /// <summary>
    /// Backing field for CurrentState; until a state is assigned it holds the enum's default value,
    /// which must still have an entry in _viewModelDictionary for CurrentStateViewModel to work.
    /// </summary>
    private UcpRegistrationWizardState _currentState;

    #endregion
    #region private UcpRegistrationWizardViewModelParameters _parameters;

    /// <summary>
    /// Set only through SetParameters and may stay null; OnRegistrationCompleted and
    /// FinishRegistration read its Scenario and ActivationCode to choose the follow-up view.
    /// </summary>
    private UcpRegistrationWizardViewModelParameters _parameters;

    #endregion
    #region private UcpRegistrationService _session;

    private readonly UcpRegistrationService _session;

    #endregion
    #region private readonly IDictionary<UcpRegistrationWizardState, UcpRegistrationWizardViewModelBase> _viewModelDictionary

    /// <summary>
    /// Maps each wizard state to the sub view model shown for it; callbacks address the Progress
    /// entry directly even when another state is current.
    /// </summary>
    private readonly IDictionary<UcpRegistrationWizardState, UcpRegistrationWizardViewModelBase> _viewModelDictionary;

    #endregion
    #region private readonly ViewLauncher _viewLauncher;

    private readonly ViewLauncher _viewLauncher;

    #endregion
    #region private readonly LicenseRequesterProxy _licenseRequester;

    private readonly LicenseRequesterProxy _licenseRequester;

    #endregion
    #region private readonly VpnProviderModeFacade _vpnProviderModeFacade;

    private readonly VpnProviderModeFacade _vpnProviderModeFacade;

    #endregion
    #region private readonly UcpRegistrationFormCompletionService _registrationFormCompletionService;

    private readonly UcpRegistrationFormCompletionService _registrationFormCompletionService;

    #endregion
    #region private readonly NavigationController _navigationController;

    private readonly NavigationController _navigationController;

    #endregion
    #region private readonly GuiBlockingChecker _guiBlockingChecker;

    private readonly GuiBlockingChecker _guiBlockingChecker;

    #endregion

    /// <summary>
    /// Raised from OnDeanonymizationFailed so the view can show a notification built from the
    /// failure's error code.
    /// </summary>
    public InteractionRequest DeanonymizationFailedNotification { get; } = new InteractionRequest();

    #region public UcpRegistrationWizardViewModel(...)

    public UcpRegistrationWizardViewModel(
        UcpServiceFactory serviceFactory,
        NavigationControllers navigationControllers,
        ViewLauncher viewLauncher,
        LicenseRequesterProxy licenseRequester,
        VpnProviderModeFacade vpnProviderModeFacade,
        GuiBlockingChecker guiBlockingChecker)
    {
        Guard.ArgumentIsNotNull(serviceFactory);
        Guard.ArgumentIsNotNull(navigationControllers);
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _licenseRequester = Guard.EnsureArgumentIsNotNull(licenseRequester);
        _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade);
        _guiBlockingChecker = Guard.EnsureArgumentIsNotNull(guiBlockingChecker);

        // GoBackCommand at the end of the constructor is taken from this controller, so it must be
        // resolved first.
        _navigationController = GetNavigationController(navigationControllers);

        // The region and single sign-on services are created once and shared by the form
        // completion service and the sign-up view models, so both see the same service instances.
        var regionDefinitionService = serviceFactory.CreateRegionDefinitionService(callback: this);
        var singleSignOnService = serviceFactory.CreateSingleSignOnService(callback: this);

        _registrationFormCompletionService = serviceFactory.CreateRegistrationFormCompletionService(this, this, regionDefinitionService, singleSignOnService);

        _viewModelDictionary =
            serviceFactory.CreateSignUpViewModels(this, this, this, _registrationFormCompletionService, regionDefinitionService, singleSignOnService);
        // The registration session reports to this instance both as callback and as captcha
        // controller, which is how OnRegistrationCaptchaRequired and the other session events
        // arrive here.
        _session = serviceFactory.CreateRegistrationService(callback: this, captchaController: this);
        
        GoBackCommand = _navigationController.GoBackCommand;
    }

    #endregion
    #region public UcpRegistrationWizardViewModelBase? CurrentStateViewModel

    /// <summary>
    /// Indexes the dictionary with CurrentState; a state without an entry makes the indexer throw
    /// rather than return null, despite the nullable type.
    /// </summary>
    public UcpRegistrationWizardViewModelBase? CurrentStateViewModel => _viewModelDictionary[CurrentState];

    #endregion
    #region public ICommand GoBackCommand

    public ICommand GoBackCommand { get; }

    #endregion
    #region public bool IsGoBackCommandVisible

    /// <summary>
    /// Shown only while the VPN provider mode facade reports the GUI as blocked and the wizard is
    /// not in Progress; for example, blocked GUI with state Captcha gives true, blocked GUI with
    /// state Progress gives false.
    /// </summary>
    public bool IsGoBackCommandVisible => 
        _vpnProviderModeFacade.IsGuiBlocked &&
        CurrentState.NotIn(UcpRegistrationWizardState.Progress);

    #endregion
    #region public UcpRegistrationWizardState CurrentState {get;set;}

    public UcpRegistrationWizardState CurrentState
    {
        get => _currentState;
        set
        {
            // Deactivation must read CurrentStateViewModel before _currentState changes, otherwise
            // the incoming view model would be deactivated instead of the outgoing one. Assigning
            // the same state deactivates and then reactivates the same view model.
            _ = CurrentStateViewModel.As<IActivationAware>().Do(vm => vm.Deactivate());

            _currentState = value;
            Tracer.TraceInformation($"Current ucp registration wizard state: {value}");

            _ = CurrentStateViewModel.As<IActivationAware>().Do(vm => vm.Activate());

            // All three properties derive from the state, so each must be re-raised for bindings
            // to refresh.
            RaisePropertyChanged(nameof(CurrentState));
            RaisePropertyChanged(nameof(CurrentStateViewModel));
            RaisePropertyChanged(nameof(IsGoBackCommandVisible));
        }
    }

    #endregion
    #region public bool IsActivationButtonVisible => false;

    public bool IsActivationButtonVisible => false;

    #endregion

    #region public override void Activate()

    public override void Activate()
    {
        base.Activate();
        // Only the registration form view model is forwarded activation here; other state view
        // models are activated only by the CurrentState setter.
        _ = CurrentStateViewModel.As<UcpRegistrationFormViewModel>().Do(vm => vm.Activate());
    }

    #endregion

    #region public override void Deactivate()

    public override void Deactivate()
    {
        base.Deactivate();
        _ = CurrentStateViewModel.As<UcpRegistrationFormViewModel>().Do(vm => vm.Deactivate());
    }

    #endregion

    #region public void SetParameters(UcpRegistrationWizardViewModelParameters parameters)

    public void SetParameters(UcpRegistrationWizardViewModelParameters? parameters)
    {
        Tracer.TraceInformation($"Set ucp registration parameters with scenario = {parameters?.Scenario}");
        _parameters = parameters;
    }

    #endregion

    #region public override void OnNavigatedTo(NavigationContext context)

    public override void OnNavigatedTo(NavigationContext context)
    {
        // Subscriptions are paired with the unsubscriptions in OnNavigatedFrom so the handlers are
        // attached only while this view is shown.
        _navigationController.NavigatingBack += OnNavigatingBack;
        _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
    }

    #endregion

    #region public override void OnNavigatedFrom(NavigationContext context)

    public override void OnNavigatedFrom(NavigationContext context)
    {
        _navigationController.NavigatingBack -= OnNavigatingBack;
        _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;
        // Undoes StopInterruptions from Register and RegisterAfterCaptcha when the user leaves the
        // wizard, whether or not registration finished.
        _guiBlockingChecker.ResumeInterruptions();
    }

    #endregion

    #region public override void OnNavigatingBack(object sender, NavigationEventArgs e)

    public override void OnNavigatingBack(object? sender, NavigationEventArgs e)
    {
        base.OnNavigatingBack(sender, e);

        // The current sub view model gets the first chance to cancel back navigation; if it
        // cancels, the wizard leaves the state unchanged.
        CurrentStateViewModel?.OnNavigatingBack(sender, e);

        if (e.Cancel)
        {
            return;
        }

        switch (CurrentState)
        {
            case UcpRegistrationWizardState.RegistrationForm:
                return;
            default:
                // Outside the form state, going back is cancelled and replaced by Retry, so Back
                // from Captcha or Progress returns to a fresh form instead of leaving the wizard.
                e.Cancel = true;
                Retry();
                break;
        }
    }

    #endregion

    #region public void Cancel()

    public void Cancel()
    {
        TraceCall(nameof(Cancel));
        Retry();
    }

    #endregion

    #region public void Retry()

    /// <summary>
    /// Resets the session and cancels any single sign-on, clears the progress view model before
    /// leaving it, then shows the form and lets it reset its own input.
    /// </summary>
    public void Retry()
    {
        TraceCall(nameof(Retry));
        _session.Reset();
        _registrationFormCompletionService.CancelSingleSignOn();

        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnRetry();
        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnRetry();
    }

    #endregion

    #region public void DisableNavigation()

    public void DisableNavigation()
    {
        Tracer.TraceInformation("Disable navigation");
        // Denies leaving the wizard through navigation until EnableNavigation is called;
        // OnRegistrationCompleted re-enables it.
        Options.CanNavigateFrom = NavigateFromPermission.Deny;
    }

    #endregion

    #region public void EnableNavigation()

    public void EnableNavigation()
    {
        Tracer.TraceInformation("Enable navigation");
        Options.CanNavigateFrom = NavigateFromPermission.Allow;
    }

    #endregion

    #region public void Register(UcpAccountRegistrationData accountRegistrationData)

    public void Register(UcpAccountRegistrationData data)
    {
        TraceCall($"Register new account: {data}");
        
        // Interruptions stay stopped until OnNavigatedFrom resumes them.
        _guiBlockingChecker.StopInterruptions();
        
        // The state switches to Progress before OnRegistering so that CurrentStateViewModel is the
        // progress view model receiving the call.
        CurrentState = UcpRegistrationWizardState.Progress;
        CurrentStateViewModel?.OnRegistering();

        // Reset discards any earlier session so SignUp starts a new one; RegisterAfterCaptcha
        // skips this to keep the session the captcha belongs to.
        _session.Reset();
        _session.SignUp(data);
    }

    #endregion

    #region public void RegisterAfterCaptcha(UcpAccountRegistrationData data)

    public void RegisterAfterCaptcha(UcpAccountRegistrationData data)
    {
        TraceCall($"Register after captcha: {data}");
        
        _guiBlockingChecker.StopInterruptions();
        
        CurrentState = UcpRegistrationWizardState.Progress;
        CurrentStateViewModel?.OnRegistering();

        // Don't create new session here since session already initiated
        _session.SignUp(data);
    }

    #endregion

    #region public override void OnSessionCreated()

    public override void OnSessionCreated()
    {
        base.OnSessionCreated();

        // Session events go to the progress view model regardless of the current state, since it
        // displays the ongoing work.
        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnSessionCreated();
    }

    #endregion

    #region public override void OnAccountCreated(UcpAccountRegistrationData accountData)

    public override void OnAccountCreated(UcpAccountRegistrationData accountData)
    {
        base.OnAccountCreated(accountData);
        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnAccountCreated(accountData);
    }

    #endregion

    #region public override void OnRegistrationCompleted(UcpAccountRegistrationData accountData)

    public override void OnRegistrationCompleted(UcpAccountRegistrationData accountData)
    {
        base.OnRegistrationCompleted(accountData);

        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnRegistrationCompleted(accountData);

        // Runs on the UI thread: the finished wizard is dropped from navigation history and
        // leaving it is allowed again.
        Executers.InUiAsync(() =>
        {
            Options.KeepInHistory = false;
            EnableNavigation();
        });

        // The scenario is read once here, before the asynchronous license request, and captured by
        // the callback.
        var registrationScenario = _parameters?.Scenario;

        _licenseRequester.ForseRequestLicenseInfo(result =>
        {
            Executers.InUiSync(() =>
            {
                if (result.HasValue)
                {
                    Tracer.TraceInformation("Succesfully recieved license info, check for blocking conditions");
                    
                    // Any scenario other than ErrorActivationAccountBasedCode, including a null
                    // one when no parameters were set, counts as an activation scenario and asks
                    // the blocking view to restore the previous view.
                    var isActivationScenario = registrationScenario != UcpRegistrationScenario.ErrorActivationAccountBasedCode;
                    
                    // FinishRegistration is handed to the blocking view as its callback, so when a
                    // blocking view is shown this method returns without finishing registration
                    // itself.
                    if (_viewLauncher.TryToShowBlockingView(
                            licenseInfo: result.Value,
                            restoreView: isActivationScenario,
                            callback: FinishRegistration))
                    {
                        // Reminder: Normally it should be taken care of in "VpnBlockingCode" activation,
                        // so doing nothing is just for extra safety
                        return;
                    }
                    
                    Tracer.TraceInformation("No blocking conditions were met, finish registration");
                }
                else
                {
                    // Reminder: LicenseRequesterProxy can return None in cases when LicenseRequesterProxy was deleted.
                    // It is matter if license has expired during anonymous activation process and
                    // in case when Sso is connecting LicenseRequesterProxy could be deleted due to company change.
                    Tracer.TraceWarning("Failed to receive license info, finish registration");
                }

                FinishRegistration();
            });
        });
    }

    #endregion

    #region public override void OnCredentialsError(UcpResultCode resultCode)

    public override void OnCredentialsError(UcpResultCode resultCode)
    {
        base.OnCredentialsError(resultCode);

        // The state changes first so the error is delivered to the form view model and not to the
        // progress one.
        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnCredentialsError(resultCode);
    }

    #endregion

    #region public override void OnRegionListError(UcpResultCode resultCode)

    public override void OnRegionListError(UcpResultCode resultCode)
    {
        base.OnRegionListError(resultCode);

        // Single sign-on is cancelled before the form is shown so no sign-on flow keeps running
        // behind the form.
        _registrationFormCompletionService.CancelSingleSignOn();

        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnRegionListError(resultCode);
    }

    #endregion

    #region public override void OnSessionError (UcpResultCode resultCode)

    public override void OnSessionError(UcpResultCode resultCode)
    {
        base.OnSessionError(resultCode);

        _registrationFormCompletionService.CancelSingleSignOn();

        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnSessionError(resultCode);
    }

    #endregion

    #region public override void OnRegistrationCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)

    /// <summary>
    /// The captcha view model becomes current before it receives the parameters, so it is the one
    /// that displays the challenge.
    /// </summary>
    public override void OnRegistrationCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
    {
        base.OnRegistrationCaptchaRequired(captchaParameters, resultCode);
        CurrentState = UcpRegistrationWizardState.Captcha;
        CurrentStateViewModel?.OnRegistrationCaptchaRequired(captchaParameters, resultCode);
    }

    #endregion

    #region public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)

    public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
    {
        // Passes renewal straight to the session, which calls the given callback with the new
        // captcha.
        _session.RenewTextImageCaptcha(callback);
    }

    #endregion

    #region public void SendCaptchaToken(CaptchaType captchaType, string captchaToken)

    public void SendCaptchaToken(CaptchaType captchaType, string captchaToken)
    {
        // Progress is shown before the token is sent, so the progress view is current when any
        // later session callback arrives.
        CurrentState = UcpRegistrationWizardState.Progress;
        _session.SendCaptchaToken(captchaType, captchaToken);
    }

    #endregion

    #region public void PerformSingleSignOn(IdentityProviderId id)

    public void PerformSingleSignOn(IdentityProviderId id)
    {
        TraceCall($"Try perform SSO from {id}");
        // This wizard is passed as the deanonymization controller, so the result arrives in
        // OnDeanonymizationFailed or OnDeanonymizationSuccess.
        _registrationFormCompletionService.PerformSingleSignOn(id, this);
    }

    #endregion

    #region public override void OnSingleSignOnStarted(IdentityProviderId id)

    public override void OnSingleSignOnStarted(IdentityProviderId id)
    {
        base.OnSingleSignOnStarted(id);
        // The progress view model learns which provider is used before it becomes current and is
        // activated.
        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnSingleSignOnStarted(id);
        CurrentState = UcpRegistrationWizardState.Progress;
    }

    #endregion

    #region public override void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController)

    public override void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController)
    {
        // A null controller is rejected before the form is shown, since the form needs it to ask
        // for the agreement.
        Guard.ArgumentIsNotNull(brinenoAgreementController);

        base.OnBrinenoAgreementRequested(brinenoAgreementController);
        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnBrinenoAgreementRequested(brinenoAgreementController);
    }

    #endregion

    #region public override void OnUisTokenReceived()

    public override void OnUisTokenReceived()
    {
        base.OnUisTokenReceived();
        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnUisTokenReceived();
        CurrentState = UcpRegistrationWizardState.Progress;
    }

    #endregion

    #region public override void OnError(IdentityProviderId identityProviderId, UcpResultCode resultCode)

    public override void OnError(IdentityProviderId identityProviderId, UcpResultCode resultCode)
    {
        base.OnError(identityProviderId, resultCode);

        _registrationFormCompletionService.CancelSingleSignOn();

        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnError(identityProviderId, resultCode);
    }

    #endregion

    #region public override void OnProfileCreateRequested(IdentityProviderId identityProviderId, ISingleSignOnProfileCreateController profileCreateController)

    public override void OnProfileCreateRequested(IdentityProviderId identityProviderId,
        ISingleSignOnProfileCreateController profileCreateController)
    {
        Guard.ArgumentIsNotNull(profileCreateController);

        base.OnProfileCreateRequested(identityProviderId, profileCreateController);
        CurrentState = UcpRegistrationWizardState.RegistrationForm;
        CurrentStateViewModel?.OnProfileCreateRequested(identityProviderId, profileCreateController);
    }

    #endregion

    #region public override void OnSingleSignOnBrinenoAgreementAccepted()

    public override void OnSingleSignOnBrinenoAgreementAccepted()
    {
        // Only the state changes here; the base method is not called.
        CurrentState = UcpRegistrationWizardState.Progress;
    }

    #endregion

    #region public override void OnRegionSelected(UcpAccountRegistrationData data)

    public override void OnRegionSelected(UcpAccountRegistrationData data)
    {
        CurrentState = UcpRegistrationWizardState.Progress;
        // The region-selected data is forwarded through OnAccountCreated, so the progress view
        // model treats it like a created account.
        _viewModelDictionary[UcpRegistrationWizardState.Progress].OnAccountCreated(data);
    }

    #endregion

    #region public override void OnRegistered()

    public override void OnRegistered()
    {
        base.OnRegistered();
        // With no account data to pass, the shared completion path runs with null, so the progress
        // view model receives null account data.
        OnRegistrationCompleted(accountData: null);
    }

    #endregion

    #region public void OnDeanonymizationFailed(int errorCode)

    public void OnDeanonymizationFailed(int errorCode)
    {
        TraceCall("Registration - deanonymization failed");

        _registrationFormCompletionService.CancelSingleSignOn();

        // The notification and the return to the form run together on the UI thread after single
        // sign-on is cancelled.
        Executers.InUiSync(() =>
        {
            DeanonymizationFailedNotification.Raise(
                new DeanonymizationFailedNotificationViewModel(errorCode));
            CurrentState = UcpRegistrationWizardState.RegistrationForm;
        });
    }

    #endregion

    #region public void OnDeanonymizationSuccess(string accountName)

    public void OnDeanonymizationSuccess(string accountName)
    {
        TraceCall("Registration - deanonymization successful");
        // The account data comes from the session instead of from the callback, whose account name
        // is not used here.
        OnRegistrationCompleted(_session.AccountData);
    }

    #endregion

    #region private void FinishRegistration()

    private void FinishRegistration()
    {
        // Matches on parameters and scenario together. Example: parameters with scenario
        // ErrorActivationAccountBasedCode and an activation code go to the prefilled activation
        // view; the same scenario without a code, null parameters, or any other scenario falls to
        // the success view.
        switch (_parameters, _parameters?.Scenario)
        {
            case ({ Scenario: UcpRegistrationScenario.ErrorActivationAccountBasedCode } parameters, UcpRegistrationScenario.ErrorActivationAccountBasedCode)
                when parameters.ActivationCode.HasValue:
                Tracer.TraceInformation("OnRegistration completed - continue activation with prefilled activation code");

                // The code is passed with its acceptance and agreement flags already set to true.
                _viewLauncher.ShowCodeActivationView(new ActivationViewModelParameters(parameters.ActivationCode.Value, ActivationCodeSource.Standard)
                {
                    CodeActivationAccepted = true,
                    IsAgreementAccepted = true,
                });
                break;
            case ({ Scenario : UcpRegistrationScenario.AnonymousActivationDisabled}, UcpRegistrationScenario.AnonymousActivationDisabled):
                Tracer.TraceInformation("OnRegistration completed - continue activation with empty activation code");

                _viewLauncher.ShowCodeActivationView(showView: false);
                break;
            default:
                Tracer.TraceInformation("OnRegistration completed - show success view");
                _viewLauncher.ShowUcpSuccess();
                break;
        }
    }

    #endregion

    #region private void OnVpnProviderModeChanged()

    /// <summary>
    /// The event may arrive off the UI thread, so the property change for the Back button is raised
    /// on the UI thread.
    /// </summary>
    private void OnVpnProviderModeChanged() => InUiAsync(() => RaisePropertyChanged(nameof(IsGoBackCommandVisible)));

    #endregion
}

#endregion
