/*
 * Takes a license activation code from the user or from navigation parameters and either starts
 * activation or sends the user to an agreement, login or main view first. SetParameters stores the
 * parameters and the code, and Activate then subscribes to license, activation and VPN-mode events
 * and may start auto-activation; Deactivate removes the same handlers. Results from the activation
 * service are held on _loadTask until the view has loaded and are then handled on the UI thread.
 * IsActivating blocks a second start and disables back navigation. _isNavigatedFrom, guarded by a
 * lock, suppresses the completion prompt once the view has been left.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;

using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Services.CheckForProductServicesUpdatesService;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Eula;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.ViewModel.Login;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

namespace NorveVia.Ksde.UI.Activation.ViewModel
{
    [UiEventStatistics]
    public sealed class ActivationViewModel : NavigatableViewModel<ActivationViewModelParameters>, IActivationAware, IViewModelTechnicalIdModifier
    {
        /// <summary>
        /// Set to true in OnNavigatedFrom and to false in OnNavigatedTo, and read in
        /// FinishActivation under _navigationFlagSyncer; while it is true, a finished activation
        /// raises no completion prompt.
        /// </summary>
        private bool _isNavigatedFrom;
        /// <summary>
        /// True from the moment ActivateLicense hands the code to the service until a completion,
        /// cancel, deanonymize prompt or finished login clears it.
        /// </summary>
        private bool _isActivating;
        /// <summary>
        /// May be null when the parameters carry no code; CanStartActivation treats null or empty
        /// as not startable.
        /// </summary>
        private string _licenseActivationCode;

        /// <summary>
        /// Stays null until SetParameters runs, and StartAutoActivationIfNeeded does nothing while
        /// it is null, so auto-activation needs SetParameters to be called before Activate.
        /// </summary>
        private ActivationViewModelParameters _navigationParameters;
        private readonly UcpService _ucpService;
        private readonly CodeActivationService _activationService;
        private readonly NavigationController _navigationController;
        private readonly LicenseStateService _licenseStateService;
        private readonly AgreementsManager _agreementsManager;
        private readonly ViewLauncher _viewLauncher;
        private readonly ConfirmationRequestFactory _confirmationRequestFactory;
        private readonly IBundleService _bundleService;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly GuiBlockingChecker _guiBlockingChecker;

        public InteractionRequest<ActivationCompleteRequestViewModel> ActivationCompleteInteractionRequest { get; } =
            new InteractionRequest<ActivationCompleteRequestViewModel>();
        public InteractionRequest LicenseUsedByAnotherUserInteractionRequest { get; } =
            new InteractionRequest();
        public InteractionRequest DeanonymizeOnActivationNotification { get; } =
            new InteractionRequest();

        public NavigationOptions Options { get; } = new NavigationOptions();
        public DelegateCommand ActivateCommand { get; }
        public ICommand ShowAgreementHelpCommand { get; }
        public ICommand ShowMainView { get; }
        public ICommand OnLoadedCommand { get; }
        public ICommand OnUnloadedCommand { get; }
        public ICommand GoBackCommand { get; }

        /// <summary>
        /// The IsActivating setter and OnVpnProviderModeChanged raise the change for this property,
        /// because it depends on both values.
        /// </summary>
        public bool IsGoBackCommandVisible => _vpnProviderModeFacade.IsGuiBlocked && !IsActivating;
        public bool IsRegisteredAndNotAnonymous => _ucpService.IsRegisteredAndNotAnonymous;

        /// <summary>
        /// Starts as Standard, so a view model that never receives parameters uses the rules for a
        /// standard code.
        /// </summary>
        private ActivationCodeSource _codeSource = ActivationCodeSource.Standard;
        public ActivationCodeSource CodeSource
        {
            get => _codeSource;
            set => SetProperty(ref _codeSource, value);
        }

        public bool IsActivating
        {
            get => _isActivating;
            // The setter is private so that only this class moves the activation state; it also
            // raises IsGoBackCommandVisible, which depends on it.
            private set
            {
                _isActivating = value;
                Tracer.TraceInformation($"Set {nameof(IsActivating)} to {_isActivating}");
                // Mirrors the flag into the controller so the user can't navigate back while
                // activation runs; Deactivate clears it again even if activation is still running.
                _navigationController.BackNavigationIsDisabled = value;
                RaisePropertyChanged(nameof(IsActivating));
                RaisePropertyChanged(nameof(IsGoBackCommandVisible));
            }
        }

        public string LicenseActivationCode
        {
            get => _licenseActivationCode;
            // Each assignment logs only the masked code and refreshes the can-execute state of
            // ActivateCommand, because CanStartActivation reads this value.
            set
            {
                _licenseActivationCode = value;
                Tracer.TraceInformation($"Set license activation code to {MaskCodeForLog(_licenseActivationCode)}");
                ActivateCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(LicenseActivationCode));
                RaisePropertyChanged(nameof(MaskedLicenseActivationCode));
            }
        }

        /// <summary>
        /// Computed from the current code on each read, which is why the setter raises its change
        /// together with LicenseActivationCode.
        /// </summary>
        public string MaskedLicenseActivationCode => LicenseActivationCode.GetMaskedActivationCode();

        // the TaskCompletionSource will set it's result on forward navigation
        // after the current view has finished its asynchronous initialization  
        private TaskCompletionSource _loadTask = new TaskCompletionSource();

        /// <summary>
        /// Guards _isNavigatedFrom and the swap of _loadTask in OnNavigatedFrom, so that
        /// FinishActivation sees a consistent navigation state.
        /// </summary>
        private readonly object _navigationFlagSyncer = new object();

        public ActivationViewModel(
            UcpService ucpService,
            ProductUrlProvider productUrlProvider,
            CodeActivationService activationService,
            NavigationControllers navigationControllers,
            LicenseStateService licenseStateService,
            AgreementsManager agreementsManager,
            ViewLauncher viewLauncher,
            ConfirmationRequestFactory confirmationRequestFactory,
            UserGuideService userGuideService,
            VpnProviderModeFacade vpnProviderModeFacade,
            IVpnBundleInfoProvider vpnBundleInfoProvider,
            GuiBlockingChecker guiBlockingChecker,
            IBundleService bundleService)
            : base(TraceComponents.CodeActivation)
        {
            // These three arguments are only checked for null; of them, only the controller looked
            // up from navigationControllers is kept.
            Guard.ArgumentIsNotNull(userGuideService);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(navigationControllers);

            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
            _activationService = Guard.EnsureArgumentIsNotNull(activationService);
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _confirmationRequestFactory = Guard.EnsureArgumentIsNotNull(confirmationRequestFactory);
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade);
            _guiBlockingChecker = Guard.EnsureArgumentIsNotNull(guiBlockingChecker);

            _bundleService = Guard.EnsureArgumentIsNotNull(bundleService);

            // A missing "MainWindow" controller fails the assert before Value is read.
            var navigationController = navigationControllers.GetController("MainWindow");
            Guard.Assert(navigationController.HasValue, message: "Cant find navigation controller for region");
            _navigationController = navigationController.Value;

            // The command always passes false for the agreement flag and uses the default manual
            // scenario, so in a GDPR region the decision rests on the agreements manager.
            ActivateCommand = new DelegateCommand(
                () => ActivateLicense(false),
                CanStartActivation);

            ShowAgreementHelpCommand = new NavigateExternalCommand(
                () => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("ActivationAgreement")));

            // Resumes the interruptions that ActivateLicense stops, before leaving for the main
            // window.
            ShowMainView = new DelegateCommand(() =>
            {
                _guiBlockingChecker.ResumeInterruptions();
                viewLauncher.ShowMainWindow();
            });

            OnLoadedCommand = new DelegateCommand(OnLoad);
            OnUnloadedCommand = new DelegateCommand(OnUnload);

            // Tries the cases in a fixed order: a blocking view first, then the tutorial while the
            // GUI is blocked, and only otherwise the regular back navigation of the main
            // controller.
            GoBackCommand = new DelegateCommand(() =>
            {
                if (_viewLauncher.TryToShowBlockingView(true))
                {
                    Tracer.TraceInformation("Show blocking view on going back from activation");
                }
                else if (_vpnProviderModeFacade.IsGuiBlocked)
                {
                    Tracer.TraceInformation("Going from activation back to Tutorial because GUI blocked");
                    _viewLauncher.ShowTutorial();
                }
                else
                {
                    Tracer.TraceInformation("Regular going back from activation because blocking view was not shown and GUI not blocked");
                    _navigationController.GoBackCommand.Execute(null);
                }
            });
        }

        public override void BuildOptions(NavigationOptionsBuilder builder)
        {
            // Copies Options at build time, so the KeepInHistory changes made by SetParameters,
            // ActivateLicense or OnLicenseInfoChanged take effect on the next navigation.
            builder.CopyFrom(Options);
        }

        public override void OnNavigatedTo(NavigationContext context)
        {
            lock (_navigationFlagSyncer)
            {
                _isNavigatedFrom = false;
            }
        }

        public override void OnNavigatedFrom(NavigationContext context)
        {
            // Swapping in a fresh source makes results that arrive after leaving wait for the next
            // OnLoad; continuations already attached to the old task stay on it.
            lock (_navigationFlagSyncer)
            {
                _loadTask = new TaskCompletionSource();

                // Interruptions stopped for an activation are resumed when the user leaves the
                // view, whether or not the activation finished.
                _guiBlockingChecker.ResumeInterruptions();

                _isNavigatedFrom = true;
            }
        }

        /// <summary>
        /// Handlers are subscribed before the initial license check and auto-activation, so events
        /// caused by an activation started here are not missed.
        /// </summary>
        public void Activate()
        {
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _activationService.ActivationComplete += OnActivationComplete;
            _activationService.ActivationCancel += OnActivationCancel;
            _activationService.DeanonymizeOnActivation += OnDeanonymizeOnActivation;
            _activationService.ActivationCodeAlreadyLinkedToAccountEvent += OnActivationCodeAlreadyLinkedToAccount;
            
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
            
            // Runs the license checks synchronously and may switch to the main window or the login
            // view; StartAutoActivationIfNeeded still runs afterwards.
            OnLicenseInfoChanged();
            StartAutoActivationIfNeeded();
        }

        public void Deactivate()
        {
            _navigationController.BackNavigationIsDisabled = false;
            
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _activationService.ActivationComplete -= OnActivationComplete;
            _activationService.ActivationCancel -= OnActivationCancel;
            _activationService.DeanonymizeOnActivation -= OnDeanonymizeOnActivation;
            _activationService.ActivationCodeAlreadyLinkedToAccountEvent -= OnActivationCodeAlreadyLinkedToAccount;
            
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;
        }

        /// <summary>
        /// The parameter is not null-checked. Assigning LicenseActivationCode also refreshes
        /// ActivateCommand and logs the code masked.
        /// </summary>
        public override void SetParameters(ActivationViewModelParameters parameter)
        {
            Tracer.TraceInformation(
                $"Set parameters: LicenseActivationCode='{MaskCodeForLog(parameter.LicenseActivationCode)}', ActivationCodeSource={parameter.ActivationCodeSource}, " +
                $"CodeActivationAccepted={parameter.CodeActivationAccepted}, IsAgreementAccepted={parameter.IsAgreementAccepted}, " +
                $"IsCodeAutoActivationScenario={parameter.IsCodeAutoActivationScenario}");

            _navigationParameters = parameter;
            
            LicenseActivationCode = parameter.LicenseActivationCode;
            CodeSource = parameter.ActivationCodeSource;

            // Preinstalled and inherited codes are dropped from history, so back navigation does
            // not return to this view for them.
            if (CodeSource.In(ActivationCodeSource.PreinstalledCode, ActivationCodeSource.InheritedFromFrontlineProduct))
            {
                Options.KeepInHistory = false; 
            }
        }

        /// <summary>
        /// Adding CodeSource gives the same view model a different technical id for each code
        /// source.
        /// </summary>
        public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
            builder.AppendEnum(CodeSource);
        }

        /// <summary>
        /// The checks run in order: already activating, invalid code, license blocks activation,
        /// GDPR agreement missing, anonymous activation disabled. Only when all pass is the service
        /// called. For example, in a GDPR region with isAgreementAccepted false and the agreement
        /// not yet accepted, it builds parameters with CodeActivationAccepted true, marks an auto
        /// scenario, shows the agreement view and returns without activating.
        /// </summary>
        private void ActivateLicense(bool isAgreementAccepted, ActivationScenario scenario = ActivationScenario.ManualActivation)
        {
            if (IsActivating)
            {
                Tracer.TraceError("Cannot activate because already is activating");
                return;
            }

            if (!CanStartActivation())
            {
                Tracer.TraceError("Cannot activate because license code invalid");
                return;
            }

            if (IsActivationBlockedByLicense())
            {
                Tracer.TraceError("Cannot activate because blocked by license");
                // A license that blocks code activation sends the user to the main window instead
                // of leaving them on this view.
                _viewLauncher.ShowMainWindow();
                return;
            }

            if (_agreementsManager.IsGdprRegion && !isAgreementAccepted && !_agreementsManager.IsAgreementAccepted(AgreementType.MyDaldario))
            {
                // The parameters carry the code, its source and the scenario, so the agreement
                // view receives what activation needs.
                var agreementParameters = new ActivationViewModelParameters(LicenseActivationCode, CodeSource)
                {
                    CodeActivationAccepted = true,
                    IsCodeAutoActivationScenario = scenario == ActivationScenario.AutoActivation
                };

                Tracer.TraceInformation("Prior to activation, show My Daldario gdpr agreement");

                // The view is dropped from history before switching to the agreement view, so back
                // navigation skips it.
                Options.KeepInHistory = false;
                _viewLauncher.ShowMyDaldarioAgreement(new MyDaldarioAgreementViewModelParameters(agreementParameters), true);
                return;
            }

            if (_ucpService.ShouldDisableAnonymousActivation)
            {
                Tracer.TraceError("Cannot activate because anonymous activation is disabled, show MyK login instead");

                Options.KeepInHistory = false;
                // The login view receives the code through ShowUcpLoginView.
                ShowUcpLoginView(UcpLoginScenario.AnonymousActivationDisabled);
                return;
            }

            // The flag is set before the service call so that a re-entrant call stops at the first
            // check; StopInterruptions is undone by ResumeInterruptions in ShowMainView,
            // OnNavigatedFrom and FinishActivation.
            IsActivating = true;

            _guiBlockingChecker.StopInterruptions();
            _activationService.Activate(LicenseActivationCode, scenario, CodeSource);
        }

        private void OnActivationComplete(object sender, ActivationCompleteEventArgs args)
        {
            // The event may arrive on any thread; handling waits until OnLoad has completed
            // _loadTask and then runs on the UI thread.
            _loadTask.Task.ContinueOnUi(() =>
            {
                Tracer.TraceInformation($"Activation complete. Result code = {args.ResultCode}");
                FinishActivation(args);
            });
        }

        /// <summary>
        /// A successful inherited code goes straight to the main window with no prompt. An
        /// account-based code used anonymously goes to login. Every other result, including a
        /// standard success, raises the completion prompt only while the view is still current.
        /// </summary>
        private void FinishActivation(ActivationCompleteEventArgs args)
        {
            IsActivating = false;
            
            if (args.ResultCode == CodeActivationResult.Success && CodeSource == ActivationCodeSource.InheritedFromFrontlineProduct)
            {
                _guiBlockingChecker.ResumeInterruptions();
                _viewLauncher.ShowMainWindow();
            }
            else if (args.ResultCode == CodeActivationResult.AccountBasedLicenseNotAllowedForAnonymousUse)
            {
                ShowUcpLoginView(UcpLoginScenario.ErrorActivationAccountBasedCode);
            }
            else
            {
                // The lock keeps OnNavigatedFrom from setting the flag between this check and the
                // raise.
                lock (_navigationFlagSyncer)
                {
                    if (!_isNavigatedFrom)
                    {
                        RaiseActivationCompleteNotification(args);
                    }
                }
            }
        }

        private void OnActivationCancel(object sender, EventArgs args)
        {
            // A cancel clears the flag on the UI thread without waiting for the view to load,
            // since it shows nothing.
            InUiAsync(() => IsActivating = false);
        }

        private void OnDeanonymizeOnActivation(object sender, DeanonymizeOnActivationEventArgs args)
        {
            // Waits for the load like completion does, then clears the flag before showing the
            // confirmation; confirming sets it again.
            _loadTask.Task.ContinueOnUi(() =>
            {
                IsActivating = false;
                RaiseDeanonymizeOnActivationNotification(args);
            });
        }
        
        private void OnLicenseInfoChanged(BaseLicenseType oldLicenseType, BaseLicenseType newLicenseType)
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved LicenseInfoChanged.");
                // License changes that report activation in progress are ignored, so the view does
                // not react to its own ongoing activation.
                if (newLicenseType.IsActivationInProgressLicense)
                {
                    Tracer.TraceInformation("No need to do anything cause license is in activation progress state.");
                    return;
                }
                OnLicenseInfoChanged();
            });
        }

        /// <summary>
        /// Checks in order: a license in use by another account wins; otherwise nothing happens
        /// while activating or while the completion prompt is open; then a blocking license leads
        /// to the main window and disabled anonymous activation leads to the login view.
        /// </summary>
        private void OnLicenseInfoChanged()
        {
            if (RaiseLicenseUsedByAnotherUserNotification())
            {
                return;
            }

            // Skipping here keeps a license update caused by the activation from leaving the view
            // under an open result.
            if (IsActivating || ActivationCompleteInteractionRequest.IsRaised)
            {
                return;
            }
            
            if (IsActivationBlockedByLicense())
            {
                Tracer.TraceInformation("Navigating to main window on license info changed");
                _viewLauncher.ShowMainWindow();
                return;
            }

            if (_ucpService.ShouldDisableAnonymousActivation)
            {
                Tracer.TraceError("Cannot activate because anonymous activation is disabled, show MyK login instead");
                Options.KeepInHistory = false;
                ShowUcpLoginView(UcpLoginScenario.AnonymousActivationDisabled);
            }
        }

        private void OnVpnProviderModeChanged()
        {
            InUiAsync(() =>
            {
                // Only go-back visibility depends on the VPN provider mode, so that is the only
                // property raised.
                RaisePropertyChanged(nameof(IsGoBackCommandVisible));
            });
        }

        private void OnActivationCodeAlreadyLinkedToAccount(object sender, ActivationCodeAlreadyLinkedToAccountEventArgs args)
        {
            // The flag is cleared only once login has finished; until then the view stays in the
            // activating state.
            if (args.IsLoginFinished)
            {
                InUiAsync(() => IsActivating = false);
            }
        }

        /// <summary>
        /// Each branch tests a different CodeSource value, so at most one auto-activation starts. A
        /// standard code needs both acceptance flags. A preinstalled code always starts, though
        /// ActivateLicense may still divert it to the agreement view. An inherited code starts with
        /// both flags, or in a GDPR region when the bundle service reports light FRW support.
        /// </summary>
        private void StartAutoActivationIfNeeded()
        {
            if (_navigationParameters != null && CanStartActivation())
            {
                var hasUserAlreadyAcceptedAgreementForStandardActivation = IsCodeAndAgreementAlreadyAccepted();
                var gdprFrontlineCodeAutoActivationRequired = IsGdprFrontlineCodeAutoActivationRequired();

                if (CodeSource == ActivationCodeSource.Standard && hasUserAlreadyAcceptedAgreementForStandardActivation)
                {
                    Tracer.TraceInformation($"Start auto activation for {CodeSource} code; IsCodeAndAgreementAlreadyAccepted={hasUserAlreadyAcceptedAgreementForStandardActivation}");
                    ActivateLicense(_navigationParameters.IsAgreementAccepted, ActivationScenario.AutoActivation);
                }

                if (CodeSource == ActivationCodeSource.PreinstalledCode)
                {
                    Tracer.TraceInformation($"Start auto activation for {CodeSource} code");
                    ActivateLicense(_navigationParameters.IsAgreementAccepted, ActivationScenario.AutoActivation);
                }

                if (CodeSource == ActivationCodeSource.InheritedFromFrontlineProduct && (
                        hasUserAlreadyAcceptedAgreementForStandardActivation ||
                        gdprFrontlineCodeAutoActivationRequired))
                {
                    Tracer.TraceInformation(
                        $"Start auto activation for {CodeSource} code; IsCodeAndAgreementAlreadyAccepted={hasUserAlreadyAcceptedAgreementForStandardActivation}, IsGdprFrontlineCodeAutoActivationRequired={gdprFrontlineCodeAutoActivationRequired}");
                    ActivateLicense(_navigationParameters.IsAgreementAccepted, ActivationScenario.AutoActivation);
                }
            }
        }

        /// <summary>
        /// Both the code acceptance and the agreement acceptance carried in the parameters are
        /// required.
        /// </summary>
        private bool IsCodeAndAgreementAlreadyAccepted() =>
            _navigationParameters.CodeActivationAccepted && _navigationParameters.IsAgreementAccepted;

        /// <summary>
        /// True only for an inherited code, in a GDPR region, and with light FRW supported by the
        /// bundle service.
        /// </summary>
        private bool IsGdprFrontlineCodeAutoActivationRequired() =>
            CodeSource == ActivationCodeSource.InheritedFromFrontlineProduct && _agreementsManager.IsGdprRegion &&
            _bundleService.IsLightFrwSupported;

        private bool IsActivationBlockedByLicense()
        {
            // An inherited code is never blocked; any other code needs a license type that is
            // eligible for code activation.
            var canActivateWithCurrentLicense = _licenseStateService.LicenseType.IsEligibleForCodeActivation()
                || CodeSource == ActivationCodeSource.InheritedFromFrontlineProduct;
            Tracer.TraceInformation($"Can activate code with current license: {canActivateWithCurrentLicense}");
            return !canActivateWithCurrentLicense;
        }

        private bool RaiseLicenseUsedByAnotherUserNotification()
        {
            // Fires only when the license is both signed in another account and flagged as
            // bundled.
            if (_licenseStateService.LicenseType.SignOfInAnotherAccount && _licenseStateService.LicenseType.IsZennonixBundled)
            {
                Tracer.TraceInformation("Raise ActivationCompleteRequestView with LicenseUsedByAnotherUser Notification");

                var completeArgs = new ActivationCompleteEventArgs(CodeActivationResult.LicenseUsedByAnotherUser);
                
                var request = _confirmationRequestFactory.CreateActivationCompleteRequest(completeArgs.ResultCode);
                // The masked address is copied only when the service has one, leaving the
                // factory's value otherwise.
                if (!string.IsNullOrEmpty(_activationService.OtherAccountMaskedMail))
                {
                    request.AnotherUserMaskedEmail = _activationService.OtherAccountMaskedMail;
                }

                // The raise waits for the view to load, but the method still returns true at once,
                // so OnLicenseInfoChanged stops its other checks.
                _loadTask.Task.ContinueOnUi(() =>
                {
                    LicenseUsedByAnotherUserInteractionRequest.Raise(request);
                });
                
                return true;
            }

            return false;
        }

        private void RaiseActivationCompleteNotification(ActivationCompleteEventArgs args)
        {
            var request = _confirmationRequestFactory.CreateActivationCompleteRequest(args.ResultCode);
            // Unlike the license-in-use path, the address is assigned even when it is null or
            // empty.
            request.AnotherUserMaskedEmail = _activationService.OtherAccountMaskedMail;
            ActivationCompleteInteractionRequest.Raise(request);
        }

        private void ShowUcpLoginView(UcpLoginScenario scenario)
        {
            // The login view gets the scenario together with the current code, so login can resume
            // activation of that code.
            _viewLauncher.ShowUcpLoginView(new UcpLoginWizardViewModelParameters
            {
                UcpLoginParameters = Option.Some(new UcpLoginScenarioParameters
                {
                    Scenario = scenario,
                    ActivationCode = Option.FromReference(LicenseActivationCode)
                })
            });
        }

        private void RaiseDeanonymizeOnActivationNotification(DeanonymizeOnActivationEventArgs args)
        {
            // Confirming sets IsActivating again and continues activation for the anonymous user
            // id from the event.
            var notification = new ConfirmationObject(
                () =>
                {
                    IsActivating = true;
                    _activationService.ProceedActivationDeanonymize(args.AnonymousUserId);
                },
                null);

            DeanonymizeOnActivationNotification.Raise(notification);
        }

        /// <summary>
        /// Null or empty fails before the length check, so the checker never receives a null code.
        /// </summary>
        private bool CanStartActivation() => !string.IsNullOrEmpty(LicenseActivationCode) && ActivationCodeChecker.IsCodeLengthValid(LicenseActivationCode);

        /// <summary>
        /// Null and empty codes are returned unchanged, so the masking extension is only called on
        /// real codes.
        /// </summary>
        private static string MaskCodeForLog(string code) =>
            string.IsNullOrEmpty(code) ? code : code.GetMaskedActivationCode();

        private void OnLoad()
        {
            // Completes the current source and releases every result queued on it; TrySetResult
            // keeps a repeated load from throwing.
            _loadTask.TrySetResult();
        }

        private void OnUnload()
        {
            // After an unload, results that arrive later wait for the next OnLoad, which completes
            // this new source.
            _loadTask = new TaskCompletionSource();
        }
    }
}
