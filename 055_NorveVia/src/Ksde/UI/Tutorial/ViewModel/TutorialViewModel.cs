/*
 * Drives the tutorial screen by turning navigation parameters and live license, account,
 * VPN-provider, offer and bundle-information state into bindable properties and commands. The
 * constructor stores its services, sets the hidden slides and creates the commands. SetParameters
 * must run before the completion command, because it supplies the completion callback and the
 * skip-hiding flag. Activate subscribes to every change source and pushes the current values.
 * Deactivate removes each of those handlers and resets the view-loaded signal, so the two calls
 * have to stay paired. Finishing, skipping and license purchase clear the user-guide flags, and a
 * click event is sent only when a VPN provider is being featured.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Ksde.UI.Common.Behaviors;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.OfferPrices.ViewModel;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using DelegateCommand = NorveVia.UI.Framework.Mvvm.DelegateCommand;

namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    [UiEventStatistics(Send = Send.Click)]
    public sealed partial class TutorialViewModel : NavigatableViewModel<TutorialNavigationParameters>, IActivationAware, IMainWindowNavigationPanelStateAware, IMainWindowHeaderPanelStateAware, ITechnicalIdModifier, IViewModelTechnicalIdModifier, ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Set by SetParameters and invoked by FinishTutorial after the tutorial has been marked as
        /// shown.
        /// </summary>
        private Action _onTutorialCompleted;
        private TutorialStage _tutorialStage;
        private bool _isSkipAvailable;
        /// <summary>
        /// Signals that the view has loaded: OnLoad completes it, and OnUnload and Deactivate
        /// replace it with a new source. A continuation attached to a replaced source is never run
        /// by later loads.
        /// </summary>
        private TaskCompletionSource _loadTask = new TaskCompletionSource();
        private int _previousPageIndex;
        private int _currentPageIndex;
        /// <summary>
        /// When true, IsSkipOptionAvailable stays false whatever the GUI-blocked or promotion state
        /// is.
        /// </summary>
        private bool _needToHideSkipOption;
        /// <summary>
        /// Rebuilt by UpdateLicenseCommand. While it is null, IsLicenseCommandAvailable is false
        /// and LicenseCommandHandler returns without acting.
        /// </summary>
        private LicenseCommand _licenseCommand;

        private readonly UcpService _ucpService;
        private readonly UcpLogoutWizardService _ucpLogoutWizardService;
        private readonly ViewLauncher _viewLauncher;
        private readonly UserGuideService _userGuideService;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
        private readonly RegionalInfoProvider _regionalInfoProvider;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly ConfirmationRequestFactory _confirmationRequestFactory;
        private readonly LicenseStateService _licenseStateService;
        private readonly MainWindowElementsStateService _mainWindowElementsStateService;
        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
        private readonly NavigationController _navigationController;
        private readonly LicenseCommandFactory _licenseCommandFactory;
        private readonly PromotableVpnProviderService _promotableVpnProviderService;

        public TutorialViewModel(
            UcpService ucpService,
            ViewLauncher viewLauncher,
            UserGuideService userGuideService,
            LicenseStateService licenseStateService,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            MainWindowElementsStateService mainWindowElementsStateService,
            NavigationControllers navigationControllers,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            VpnStatementProviderWrapper vpnStatementProviderWrapper,
            RegionalInfoProvider regionalInfoProvider,
            VpnProviderModeFacade vpnProviderModeFacade,
            ConfirmationRequestFactory confirmationRequestFactory,
            UcpLogoutWizardService ucpLogoutWizardService,
            LicenseCommandFactory licenseCommandFactory,
            OfferPricesViewModel acquisitionOfferViewModel,
            PromotableVpnProviderService promotableVpnProviderService,
            ZennonixBundleInformationBehavior zennonixBundleInformationBehavior)
            : base(TraceComponents.Tutorial)
        {
            // Only checked, not kept; it is used below just to look up the main-window controller.
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _userGuideService = Guard.EnsureArgumentIsNotNull(userGuideService, nameof(userGuideService));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _mainWindowElementsStateService = Guard.EnsureArgumentIsNotNull(mainWindowElementsStateService, nameof(mainWindowElementsStateService));
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, nameof(sellingButtonsVisibilityService));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper, nameof(vpnStatementProviderWrapper));
            _regionalInfoProvider = Guard.EnsureArgumentIsNotNull(regionalInfoProvider, nameof(regionalInfoProvider));
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
            _confirmationRequestFactory = Guard.EnsureArgumentIsNotNull(confirmationRequestFactory, nameof(confirmationRequestFactory));
            _ucpLogoutWizardService = Guard.EnsureArgumentIsNotNull(ucpLogoutWizardService, nameof(ucpLogoutWizardService));
            _licenseCommandFactory = Guard.EnsureArgumentIsNotNull(licenseCommandFactory, nameof(licenseCommandFactory));
            _promotableVpnProviderService = Guard.EnsureArgumentIsNotNull(promotableVpnProviderService, nameof(promotableVpnProviderService));

            AcquisitionOffer = Guard.EnsureArgumentIsNotNull(acquisitionOfferViewModel, nameof(acquisitionOfferViewModel));
            ZennonixBundleInformationBehavior = Guard.EnsureArgumentIsNotNull(zennonixBundleInformationBehavior, nameof(zennonixBundleInformationBehavior));

            // The tutorial drives back-navigation visibility on the "MainWindow" controller, so
            // that controller must exist before Activate sets HideBackNavigation.
            var navigationController = navigationControllers.GetController("MainWindow");
            Guard.Assert(navigationController.HasValue, "Cant find navigation controller for region");
            _navigationController = navigationController.Value;

            // Runs before the view binds, so HiddenSlideIndexes is never null when first read.
            UpdateHiddenSlideIndexes();
            Tracer.TraceInformation($"Intitialize Tutorial: {nameof(FeaturingVpnProvider)}={FeaturingVpnProvider}");

            // The regional info result itself is not used. Its completion only triggers a
            // skip-option recalculation on the UI thread once that lookup finishes.
            _regionalInfoProvider.GetRegionalInfoAsync().ContinueOnUi(RecalculateSkipOptionAvailableness);

            // Called last because the command lambdas read fields and properties that are assigned
            // above.
            InitializeCommands();
        }

        public InteractionRequest<TutorialLicenseActionRequestViewModel> TutorialLicenseActionRequest { get; } = new InteractionRequest<TutorialLicenseActionRequestViewModel>();
        public HighlightedPremiumFeature HighlightedPremiumFeature { get; private set; } = HighlightedPremiumFeature.None;
        public VpnProvider? FeaturingVpnProvider => _promotableVpnProviderService.VpnProvider;
        public int[] HiddenSlideIndexes { get; private set; }

        public bool IsLicenseManageable => _licenseStateService.LicenseType.CanManageLicense();

        /// <summary>
        /// Requires both a manageable license and no need to contact an administrator. Either
        /// condition alone hides the selection.
        /// </summary>
        public bool IsLicenseActionsSelectionAvailable => IsLicenseManageable && !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator;

        /// <summary>
        /// Does not depend on IsLicenseManageable. Only the administrator flag and the presence of
        /// a built purchase command decide it.
        /// </summary>
        public bool IsLicenseCommandAvailable => !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator && _licenseCommand != null;

        public bool IsLimited => _licenseStateService.LicenseType.IsLimitedMode;

        /// <summary>
        /// Until the license service is initialized, the state is reported as FreeLicense so that bindings
        /// never read an uninitialized license type.
        /// </summary>
        public LicenseState LicenseState => _licenseStateService.IsInitialized ? _licenseStateService.LicenseType.LicenseState : LicenseState.FreeLicense;

        /// <summary>
        /// In this class it is written only by RecalculateSkipOptionAvailableness. The action
        /// passed to SetProperty traces the new value.
        /// </summary>
        public bool IsSkipOptionAvailable
        {
            get => _isSkipAvailable;
            set => this.SetProperty(ref _isSkipAvailable, value, () => Tracer.TraceInformation($"{nameof(IsSkipOptionAvailable)} = {value}"));
        }

        public bool IsGuiBlocked => _vpnProviderModeFacade.IsGuiBlocked;

        public bool IsRegisteredAndNotAnonymous => _ucpService.IsRegisteredAndNotAnonymous;

        public string BrinenoAccount => _ucpService.OwnerId;

        public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

        public ICommand CloseTutorial { get; private set; }

        public ICommand SkipTutorialCommand { get; private set; }

        public ICommand LicenseCommand { get; private set; }

        public LicenseCommandType? LicenseCommandType => _licenseCommand?.CommandType;

        public ICommand LicenseActionsSelectionCommand { get; private set; }

        public ICommand OpenOnlineHelpCommand { get; private set; }

        public ICommand LoginToBrinenoCommand { get; private set; }

        public ICommand OnLoadedCommand { get; private set; }

        public ICommand OnUnloadedCommand { get; private set; }

        public bool IsNavigationPanelVisible { get; private set; }

        /// <summary>
        /// Always false for this screen. OnNavigatedTo also hides the header through the
        /// main-window state service.
        /// </summary>
        public bool IsHeaderPanelVisible => false;

        public int CurrentPageIndex => _currentPageIndex;

        public TutorialStage TutorialStage
        {
            get { return _tutorialStage; }
        }

        public OfferPricesViewModel AcquisitionOffer { get; }

        public ZennonixBundleInformationBehavior ZennonixBundleInformationBehavior { get; }

        /// <summary>
        /// The tutorial is kept out of navigation history, so back navigation does not return to
        /// it. The embedded offer then adds its own options to the same builder.
        /// </summary>
        public override void BuildOptions(NavigationOptionsBuilder builder)
        {
            builder.SetKeepInHistory(false);
            AcquisitionOffer.BuildOptions(builder);
        }

        /// <summary>
        /// Stores the per-navigation settings and recalculates skip availability at once, because
        /// _needToHideSkipOption feeds that calculation.
        /// </summary>
        public override void SetParameters(TutorialNavigationParameters parameter)
        {
            Guard.ArgumentIsNotNull(parameter, nameof(parameter));

            Tracer.TraceInformation($"Set tutorial parameters. Feature = {parameter.HighlightedFeature}, " +
                                    $"navigation panel visible = {IsNavigationPanelVisible}, " +
                                    $"has action on completion = {parameter.OnTutorialCompleted != null}, " +
                                    $"need to hide the skip option = {parameter.NeedToHideSkipOption}.");

            HighlightedPremiumFeature = parameter.HighlightedFeature;
            IsNavigationPanelVisible = parameter.IsNavigationPanelVisible;
            // With no callback supplied, completing the tutorial opens the main window.
            _onTutorialCompleted = parameter.OnTutorialCompleted ?? _viewLauncher.ShowMainWindow;
            _needToHideSkipOption = parameter.NeedToHideSkipOption;
            RecalculateSkipOptionAvailableness();
        }

        /// <summary>
        /// Subscribes to every change source before pushing the current account and license values,
        /// so bindings start from fresh state. The matching handlers are removed in Deactivate.
        /// </summary>
        public void Activate()
        {
            Tracer.TraceInformation($"Activate tutorial: {nameof(IsGuiBlocked)} = {IsGuiBlocked}; {nameof(LicenseState)} = {LicenseState}; " +
                                    $"{nameof(IsLicenseCommandAvailable)} = {IsLicenseCommandAvailable}; {nameof(IsLicenseActionsSelectionAvailable)} = {IsLicenseActionsSelectionAvailable}; " +
                                    $"{nameof(FeaturingVpnProvider)} = {FeaturingVpnProvider};");

            // Hides back navigation while the tutorial is active. Deactivate sets it back to
            // false.
            _navigationController.HideBackNavigation = true;

            _licenseStateService.InitializedChanged += OnLicenseInitialized;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;

            _ucpService.StatusChanged += OnUcpStatusChanged;
            _ucpService.AccountChanged += OnUcpAccountChanged;

            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
            _promotableVpnProviderService.VpnProviderChanged += OnVpnProviderChanged;

            AcquisitionOffer.PropertyChanged += AcquisitionOfferChanged;
            ZennonixBundleInformationBehavior.PropertyChanged += OnZennonixBundleInformationBehaviorChanged;
            // The behavior is activated after its PropertyChanged handler is attached, so a change
            // raised during activation reaches OnZennonixBundleInformationBehaviorChanged.
            ZennonixBundleInformationBehavior.Activate();

            OnBrinenoInfoChanged();
            OnLicenseInfoChanged();

            // When the GUI is blocked and a registered, non-anonymous user is in limited mode, the
            // license-action dialog is opened as soon as the view has loaded. If the view is
            // already loaded, the continuation runs without waiting for another load.
            if (IsGuiBlocked && IsRegisteredAndNotAnonymous && IsLimited)
            {
                _loadTask.Task.ContinueOnUi(ShowLicenseActionsSelection);
            }
        }

        /// <summary>
        /// Mirrors Activate handler for handler. A second Activate without a Deactivate in between
        /// would attach every handler twice.
        /// </summary>
        public void Deactivate()
        {
            // Dropping the old source means a pending license-action continuation from Activate
            // will not fire after deactivation.
            _loadTask = new TaskCompletionSource();
            _navigationController.HideBackNavigation = false;

            _licenseStateService.InitializedChanged -= OnLicenseInitialized;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;

            _ucpService.StatusChanged -= OnUcpStatusChanged;
            _ucpService.AccountChanged -= OnUcpAccountChanged;

            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;

            _promotableVpnProviderService.VpnProviderChanged -= OnVpnProviderChanged;

            AcquisitionOffer.PropertyChanged -= AcquisitionOfferChanged;

            ZennonixBundleInformationBehavior.PropertyChanged -= OnZennonixBundleInformationBehaviorChanged;
            ZennonixBundleInformationBehavior.Deactivate();
        }

        /// <summary>
        /// Forwards navigation to the offer view model and hides the main window header while the
        /// tutorial is shown.
        /// </summary>
        public override void OnNavigatedTo(NavigationContext context)
        {
            AcquisitionOffer.OnNavigatedTo(context);
            _mainWindowElementsStateService.IsHeaderPanelVisible = false;
        }

        /// <summary>
        /// Restores the header panel hidden in OnNavigatedTo after base and offer handling.
        /// </summary>
        public override void OnNavigatedFrom(NavigationContext context)
        {
            base.OnNavigatedFrom(context);
            AcquisitionOffer.OnNavigatedFrom(context);
            _mainWindowElementsStateService.IsHeaderPanelVisible = true;
        }

        /// <summary>
        /// The view model id carries the exact stage, including the feature-specific Slide1
        /// variants.
        /// </summary>
        public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
            builder.AppendEnum(TutorialStage);
        }

        /// <summary>
        /// The command argument is not used. Every command gets the stage id with the Slide1
        /// variants collapsed, for example Slide1_Regions becomes Slide1.
        /// </summary>
        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            builder.AppendEnum(CalculateTutorialStageForClickStatistics(TutorialStage));
        }

        /// <summary>
        /// Only close, skip and license commands go through ExecuteWithStatistics. Help, login,
        /// license selection and load/unload send no tutorial click event from here. Each wrapped
        /// lambda reads its command property when it runs, so it passes the instance assigned here.
        /// </summary>
        private void InitializeCommands()
        {
            CloseTutorial = new DelegateCommand(() => ExecuteWithStatistics(CloseTutorial, nameof(CloseTutorial), FinishTutorial));
            SkipTutorialCommand = new DelegateCommand(() => ExecuteWithStatistics(SkipTutorialCommand, nameof(SkipTutorialCommand), SkipTutorial));
            OpenOnlineHelpCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("Help")));
            LoginToBrinenoCommand = new DelegateCommand(LoginToBrineno);

            LicenseActionsSelectionCommand = new DelegateCommand(ShowLicenseActionsSelection);

            OnLoadedCommand = new DelegateCommand(OnLoad);
            OnUnloadedCommand = new DelegateCommand(OnUnload);

            LicenseCommand = new DelegateCommand(() => ExecuteWithStatistics(LicenseCommand, nameof(LicenseCommand), LicenseCommandHandler));
        }

        /// <summary>
        /// Clears the user-guide flags before invoking the callback, so the callback runs with the
        /// tutorial already marked as shown.
        /// </summary>
        private void FinishTutorial()
        {
            SetTutorialShown();
            _onTutorialCompleted();
        }

        /// <summary>
        /// Returns early while a logout is in progress so repeated clicks do not start a second
        /// one. A registered user is logged out first, and the login view opens only after the
        /// logout wizard succeeds. An unregistered user sees the login view directly.
        /// </summary>
        private void LoginToBrineno()
        {
            if (_ucpLogoutWizardService.UcpLogoutWizardState == UcpLogoutWizardState.Progress)
            {
                Tracer.TraceInformation("Logout from tutorial already in progress");
                return;
            }
            SetTutorialShown();

            if (_ucpService.IsRegistered)
            {
                // The handler is attached before Logout starts, so a state change raised during
                // Logout is still handled. OnLogoutWizardStateChanged detaches it again.
                _ucpLogoutWizardService.UcpLogoutStateChangedEvent += OnLogoutWizardStateChanged;
                _ucpLogoutWizardService.Logout();

                return;
            }

            _viewLauncher.ShowUcpLoginView();
        }

        /// <summary>
        /// Raises the interaction request that the view turns into the license-action dialog.
        /// SetTutorialShown is handed to the factory instead of being called here, so opening the
        /// dialog alone does not clear the flags.
        /// </summary>
        private void ShowLicenseActionsSelection()
        {
            TutorialLicenseActionRequest.Raise(_confirmationRequestFactory.CreateTutorialLicenseActionRequest(SetTutorialShown));
        }

        /// <summary>
        /// The action runs first, and the click event is built afterwards from the current stage.
        /// If the action throws, no event is sent. With no featuring provider, the action still
        /// runs but nothing is reported.
        /// </summary>
        private void ExecuteWithStatistics(ICommand command, string commandName, Action executeAction)
        {
            executeAction();
            if (FeaturingVpnProvider.HasValue)
            {
                var uiEvent = _uiEventFactory.CreateTutorialClickEvent(FeaturingVpnProvider.Value, new CommandInfo(command, commandName, this));
                _uiEventSender.Send(uiEvent);
            }
        }

        /// <summary>
        /// Clears both the tutorial flag and the FRW flag.
        /// </summary>
        private void SetTutorialShown()
        {
            _userGuideService.ShouldShowTutorial = false;
            _userGuideService.ShouldShowFrw = false;
        }

        /// <summary>
        /// For example, with HighlightedPremiumFeature None and CurrentPageIndex 2 the key is
        /// "Tutorial_Feature=None_Slide2".
        /// </summary>
        private string CreateStatisticsKey()
        {
            return $"{nameof(TraceComponents.Tutorial)}_Feature={HighlightedPremiumFeature.ToString()}_Slide{CurrentPageIndex}";
        }

        /// <summary>
        /// TrySetResult keeps a repeated load on the same source from throwing.
        /// </summary>
        private void OnLoad()
        {
            _loadTask.TrySetResult();
        }

        /// <summary>
        /// A fresh source makes the next load complete a new task. Continuations on the old one
        /// stay pending.
        /// </summary>
        private void OnUnload()
        {
            _loadTask = new TaskCompletionSource();
        }

        /// <summary>
        /// The event value is ignored. The handler re-reads the license service on the UI thread
        /// and re-raises every license-dependent property, including the command availability.
        /// </summary>
        private void OnLicenseInitialized(object sender, DataEventArgs<bool> eventArgs)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(LicenseState));
                RaisePropertyChanged(nameof(IsLicenseManageable));
                RaisePropertyChanged(nameof(IsLicenseCommandAvailable));
                RaisePropertyChanged(nameof(IsLicenseActionsSelectionAvailable));
                RecalculateSkipOptionAvailableness();
                Tracer.TraceInformation($"License initialized on tutorial: {nameof(LicenseState)} = {LicenseState}; " +
                                        $"{nameof(IsLicenseManageable)} = {IsLicenseManageable}; " +
                                        $"{nameof(IsLicenseCommandAvailable)} = {IsLicenseCommandAvailable}; " +
                                        $"{nameof(IsSkipOptionAvailable)} = {IsSkipOptionAvailable}; " +
                                        $"{nameof(IsLicenseActionsSelectionAvailable)} = {IsLicenseActionsSelectionAvailable}");
            });
        }

        /// <summary>
        /// Both license arguments are ignored. The parameterless overload queues its own UI work,
        /// so this handler nests one UI dispatch inside another.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved an LicenseInfoChanged event. Need to refresh properties depend on a license state.");
                OnLicenseInfoChanged();
            });
        }

        /// <summary>
        /// The purchase command is rebuilt before the properties are raised, so
        /// IsLicenseCommandAvailable and LicenseCommandType, raised inside UpdateLicenseCommand,
        /// reflect the new license type.
        /// </summary>
        private void OnLicenseInfoChanged()
        {
            InUiAsync(() =>
            {
                UpdateLicenseCommand();
                RaisePropertyChanged(nameof(LicenseState));
                RaisePropertyChanged(nameof(IsLicenseManageable));
                RaisePropertyChanged(nameof(IsLicenseActionsSelectionAvailable));
                RaisePropertyChanged(nameof(IsLimited));
                RecalculateSkipOptionAvailableness();
                Tracer.TraceInformation($"Refresh propertires depend on license state: {nameof(LicenseState)} = {LicenseState}; " +
                                        $"{nameof(IsLicenseManageable)} = {IsLicenseManageable}; " +
                                        $"{nameof(IsLicenseCommandAvailable)} = {IsLicenseCommandAvailable}; " +
                                        $"{nameof(IsLimited)} = {IsLimited}; " +
                                        $"{nameof(IsSkipOptionAvailable)} = {IsSkipOptionAvailable}; " +
                                        $"{nameof(IsLicenseActionsSelectionAvailable)} = {IsLicenseActionsSelectionAvailable};");
            });
        }

        /// <summary>
        /// Any offer property change rebuilds the purchase command, because the offer and site ids
        /// are baked into it.
        /// </summary>
        private void AcquisitionOfferChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateLicenseCommand();
        }

        private void OnUcpAccountChanged(object sender, EventArgs e) => OnBrinenoInfoChanged();

        private void OnUcpStatusChanged(object sender, DataEventArgs<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus> eventArgs) => OnBrinenoInfoChanged();

        /// <summary>
        /// Account and connection-status events both end here. The handler re-raises the two
        /// account-derived properties without dispatching to the UI thread.
        /// </summary>
        private void OnBrinenoInfoChanged()
        {
            RaisePropertyChanged(nameof(IsRegisteredAndNotAnonymous));
            RaisePropertyChanged(nameof(BrinenoAccount));

            Tracer.TraceInformation($"BRINENO info changed, update tutorial info: {nameof(IsRegisteredAndNotAnonymous)} = {IsRegisteredAndNotAnonymous}; " +
                                    $"{nameof(BrinenoAccount)} = {BrinenoAccount}");
        }

        /// <summary>
        /// A mode change can alter the GUI-blocked state and the featured provider. So skip
        /// availability and the hidden slides are recomputed along with the raised properties.
        /// </summary>
        private void OnVpnProviderModeChanged()
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"VPN provider mode changed event received");
                RaisePropertyChanged(nameof(IsGuiBlocked));
                RaisePropertyChanged(nameof(FeaturingVpnProvider));
                RecalculateSkipOptionAvailableness();
                UpdateHiddenSlideIndexes();
            });
        }

        /// <summary>
        /// A promotable-provider change is handled exactly like a VPN mode change.
        /// </summary>
        private void OnVpnProviderChanged(object sender, VpnProviderChangedEventArgs eventArgs)
        {
            Guard.ArgumentIsNotNull(eventArgs, nameof(eventArgs));
            OnVpnProviderModeChanged();
        }

        /// <summary>
        /// For example, if the skip option is not hidden and the GUI is not blocked, the result is
        /// true. If the GUI is blocked, the result is true only when free mode can be promoted.
        /// When _needToHideSkipOption is true, the result is false in every case.
        /// </summary>
        private void RecalculateSkipOptionAvailableness()
        {
            IsSkipOptionAvailable = !_needToHideSkipOption
                                    && (!IsGuiBlocked || _promotableVpnProviderService.IsFreeModeCanBePromoted());
        }

        private TutorialStage CalculateTutorialStageForClickStatistics(TutorialStage currentStage)
        {
            // All Slide1 variants (one per highlighted feature) are reported as Slide1 in click
            // statistics, so clicks on the first slide are counted under one id whatever variant was shown.
            return currentStage switch
            {
                TutorialStage.Slide1_UnlimitedTraffic => TutorialStage.Slide1,
                TutorialStage.Slide1_Regions => TutorialStage.Slide1,
                TutorialStage.Slide1_KillSwitch => TutorialStage.Slide1,
                TutorialStage.Slide1_MultiDeviceSubscription => TutorialStage.Slide1,
                TutorialStage.Slide1_SplitTunneling => TutorialStage.Slide1,
                _ => currentStage
            };
        }

        /// <summary>
        /// Maps zero-based page indexes 0 to 7 onto Slide1 to Slide8. For example, 3 gives Slide4,
        /// and 8 or -1 gives Unknown.
        /// </summary>
        private Enum CalculateTutorialStageFromPageIndex(int pageIndex)
        {
            return pageIndex switch
            {
                0 => TutorialStage.Slide1,
                1 => TutorialStage.Slide2,
                2 => TutorialStage.Slide3,
                3 => TutorialStage.Slide4,
                4 => TutorialStage.Slide5,
                5 => TutorialStage.Slide6,
                6 => TutorialStage.Slide7,
                7 => TutorialStage.Slide8,
                _ => TutorialStage.Unknown,
            };
        }

        /// <summary>
        /// The tutorial flags are cleared only when there is a purchase command to execute. A null
        /// command leaves them untouched.
        /// </summary>
        private void LicenseCommandHandler()
        {
            if (_licenseCommand == null)
            {
                Tracer.TraceInformation("LicenseCommand can't be executed cause the inner license command is null.");
                return;
            }

            SetTutorialShown();
            _licenseCommand.Execute(null);
        }

        /// <summary>
        /// The statistics key captures the feature and page index at rebuild time, not at click
        /// time. It is rebuilt on every license or offer change.
        /// </summary>
        private void UpdateLicenseCommand()
        {
            var licenseType = _licenseStateService.LicenseType;
            _licenseCommand = _licenseCommandFactory.GetPurchaseCommand(licenseType, CreateStatisticsKey(), AcquisitionOffer.OfferId, AcquisitionOffer.SiteId);
            RaisePropertyChanged(nameof(IsLicenseCommandAvailable));
            RaisePropertyChanged(nameof(LicenseCommandType));
        }

        /// <summary>
        /// Kvpn hides slides 6 and 7, Ksrs and Psvpn also hide slide 2, and a null or other
        /// provider hides none. A new array is assigned on every call and the change is raised so
        /// bindings pick it up.
        /// </summary>
        private void UpdateHiddenSlideIndexes()
        {
            HiddenSlideIndexes = FeaturingVpnProvider switch
            {
                VpnProvider.Kvpn => new[] { 6, 7 },
                VpnProvider.Ksrs or VpnProvider.Psvpn => new[] { 2, 6, 7 },
                _ => Array.Empty<int>()
            };

            Tracer.TraceInformation($"{nameof(HiddenSlideIndexes)}=[{string.Join(", ", HiddenSlideIndexes)}]");
            RaisePropertyChanged(nameof(HiddenSlideIndexes));
        }

        /// <summary>
        /// Any property change on the behavior can flip the administrator flag. So skip
        /// availability and both license availability properties are refreshed.
        /// </summary>
        private void OnZennonixBundleInformationBehaviorChanged(object _, PropertyChangedEventArgs __)
        {
            Tracer.TraceInformation($"Received the {nameof(ZennonixBundleInformationBehavior)}.{nameof(PropertyChanged)} event");

            RecalculateSkipOptionAvailableness();

            RaisePropertyChanged(nameof(IsLicenseActionsSelectionAvailable));
            RaisePropertyChanged(nameof(IsLicenseCommandAvailable));

            Tracer.TraceInformation($"{nameof(IsSkipOptionAvailable)} = {IsSkipOptionAvailable}; " +
                                    $"{nameof(IsLicenseActionsSelectionAvailable)} = {IsLicenseActionsSelectionAvailable}; " +
                                    $"{nameof(IsLicenseCommandAvailable)} = {IsLicenseCommandAvailable}");
        }

        /// <summary>
        /// Progress updates are ignored. Any other state detaches the handler, so it runs once per
        /// logout. Only a successful logout opens the login view, and other final states just end
        /// the wait.
        /// </summary>
        private void OnLogoutWizardStateChanged(object sender, DataEventArgs<UcpLogoutWizardState> eventArgs)
        {
            var state = eventArgs.Value;

            if (state == UcpLogoutWizardState.Progress)
                return;

            _ucpLogoutWizardService.UcpLogoutStateChangedEvent -= OnLogoutWizardStateChanged;

            if(state == UcpLogoutWizardState.Succeeded)
                _viewLauncher.ShowUcpLoginView();
        }
    }
}
