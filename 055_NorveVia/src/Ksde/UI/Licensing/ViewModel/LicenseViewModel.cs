/*
 * Backs the license screen by exposing license state, the account, device counts, expiration data,
 * tutorial and purchase flags and a set of commands. Most properties are computed on each read
 * from LicenseStateService, UcpService, the VPN provider services and the bundle behavior, so
 * nothing refreshes them on its own and every change has to be announced by hand. Activate
 * subscribes to the service events and pushes one full refresh, and Deactivate removes the same
 * handlers. The event handlers funnel into OnLicenseInfoChanged, OnUcpStatusChanged,
 * OnVpnProviderModeChanged and UpdateTutorialPurchaseCommand, which recompute stored state and
 * raise notifications. The localized product name arrives later through result or error events,
 * and navigation calls are handed on to the acquisition offer.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.OfferPrices.ViewModel;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.Helpers;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using NorveVia.Ksde.UI.Common.Behaviors;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Ksde.UI.Licensing.ViewModel
{
    /// <summary>
    /// Serves as the view model for activation, navigation and main-window state. Both the
    /// activation button and the header panel are reported as hidden through the constant-false
    /// IsActivationButtonVisible and IsHeaderPanelVisible.
    /// </summary>
    public sealed class LicenseViewModel : BaseViewModel, IActivationAware, INavigationAware, IMainWindowActivationButtonStateAware, IMainWindowHeaderPanelStateAware
    {
        /// <summary>
        /// Holds the purchase command rebuilt by UpdateTutorialPurchaseCommand. A null value hides
        /// the tutorial information, and the tutorial purchase command then only logs.
        /// </summary>
        private LicenseCommand _licenseCommand;
        private bool _isTutorialInProgress;
        /// <summary>
        /// The two purchase flags are set together from the offer's IsPriceLoaded, with opposite
        /// senses, so at most one of them is true. For example, a loaded price with no need to
        /// contact an administrator shows the price and hides the button, while the
        /// contact-administrator case hides both.
        /// </summary>
        private bool _isNeedToShowTutorialPurchaseButton;
        private bool _isNeedToShowAcquisitionPrice;
        /// <summary>
        /// Called once per CreateLicenseDetails, so each details dialog gets its own instance.
        /// </summary>
        private readonly Func<LicenseDetailsViewModel> _licenseDetailsViewModelFactory;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        private readonly LicenseStateService _licenseStateService;

        private readonly UcpService _ucpService;

        private readonly ILocalizedProductNameProvider _frontlineLicenseProductNameProvider;

        /// <summary>
        /// Delivers the result or error of the product-name lookup started on the provider above.
        /// Its handlers are attached only between Activate and Deactivate.
        /// </summary>
        private readonly LocalizedProductNameProviderEventSubscription _frontlineLicenseProductNameEvents;

        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
        private readonly UrlLauncher _purchaseUrlLauncher;
        private readonly LicenseCommandFactory _licenseCommandFactory;

        /// <summary>
        /// Raised with a new LicenseDetailsViewModel by ShowLicenseDetails. The request below is
        /// raised by ShowAutorenewalHelpCommand.
        /// </summary>
        public InteractionRequest LicenseDetailsInteractionRequest { get; } = new InteractionRequest();
        public InteractionRequest AutorenewalHelpInteractionRequest { get; } = new InteractionRequest();
        private readonly PromotableVpnProviderService _promotableVpnProviderService;

        /// <summary>
        /// The view launcher and the logout wizard service are not stored in fields; they survive
        /// only inside the command lambdas built by InitializeCommands. No event is subscribed
        /// here, so the view model stays passive until Activate.
        /// </summary>
        public LicenseViewModel(
            LicenseStateService licenseStateService,
            UcpService ucpService,
            ViewLauncher viewLauncher,
            UrlLauncher purchaseUrlLauncher,
            ILocalizedProductNameProvider frontlineLicenseProductNameProvider,
            LocalizedProductNameProviderEventSubscription frontlineLicenseProductNameEvents,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            Func<LicenseDetailsViewModel> licenseDetailsViewModelFactory,
            VpnProviderModeFacade vpnProviderModeFacade,
            UcpLogoutWizardService ucpLogoutWizardService,
            LicenseCommandFactory licenseCommandFactory,
            PromotableVpnProviderService promotableVpnProviderService,
            OfferPricesViewModel acquisitionOfferViewModel,
            ZennonixBundleInformationBehavior zennonixBundleInformationBehavior)
            : base(TraceComponents.License)
        {
            // These two arguments are only checked here and are used through closures later.
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(ucpLogoutWizardService, nameof(ucpLogoutWizardService));

            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            _frontlineLicenseProductNameProvider = Guard.EnsureArgumentIsNotNull(frontlineLicenseProductNameProvider, nameof(frontlineLicenseProductNameProvider));
            _frontlineLicenseProductNameEvents = Guard.EnsureArgumentIsNotNull(frontlineLicenseProductNameEvents, nameof(frontlineLicenseProductNameEvents));
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, nameof(sellingButtonsVisibilityService));
            _licenseDetailsViewModelFactory = Guard.EnsureArgumentIsNotNull(licenseDetailsViewModelFactory, nameof(licenseDetailsViewModelFactory));
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
            _purchaseUrlLauncher = Guard.EnsureArgumentIsNotNull(purchaseUrlLauncher, nameof(purchaseUrlLauncher));
            _licenseCommandFactory = Guard.EnsureArgumentIsNotNull(licenseCommandFactory, nameof(licenseCommandFactory));
            _promotableVpnProviderService = Guard.EnsureArgumentIsNotNull(promotableVpnProviderService, nameof(promotableVpnProviderService));
            AcquisitionOffer = Guard.EnsureArgumentIsNotNull(acquisitionOfferViewModel, nameof(acquisitionOfferViewModel));
            ZennonixBundleInformationBehavior = Guard.EnsureArgumentIsNotNull(zennonixBundleInformationBehavior, nameof(zennonixBundleInformationBehavior));
            // Runs after the promotable provider service is assigned, because FeaturingVpnProvider
            // reads it. This means HiddenSlideIndexes is never null once construction finishes.
            UpdateHiddenSlideIndexes();
            InitializeCommands(viewLauncher, _purchaseUrlLauncher, ucpLogoutWizardService);
        }

        #region Public properties

        public ICommand ActivateCodeCommand { get; private set; }

        public ICommand ShowLicenseDetailsCommand { get; private set; }

        public ICommand ShowAutorenewalHelpCommand { get; private set; }

        public DelegateCommand OpenLicenseDetailsUrlCommand { get; private set; }

        public DelegateCommand SubscriptionResumeUrlCommand { get; private set; }

        public ICommand ShowSubscriptionOnlineHelpCommand { get; private set; }

        public ICommand OpenOtherSubscriptionUrlCommand { get; private set; }

        public ICommand TutorialPurchaseCommand { get; private set; }

        /// <summary>
        /// Becomes null when no purchase command is available, and it is re-announced by
        /// UpdateTutorialPurchaseCommand.
        /// </summary>
        public LicenseCommandType? TutorialPurchaseCommandType => _licenseCommand?.CommandType;

        public ICommand LoginToBrinenoCommand { get; private set; }

        public ICommand ShowBrinenoCommand { get; private set; }

        public ICommand ShowTutorialSlidesCommand { get; private set; }

        public ICommand SkipTutorialSlidesCommand { get; private set; }

        public bool IsActivationButtonVisible => false;

        public bool IsGuiBlocked => _vpnProviderModeFacade.IsGuiBlocked;

        /// <summary>
        /// This and the following read-only properties query the services at every read. Bindings
        /// only see new values when a matching RaisePropertyChanged or RaiseAllPropertiesChanged
        /// call runs.
        /// </summary>
        public LicenseState LicenseState => _licenseStateService.LicenseType.LicenseState;

        public string BrinenoAccount => _ucpService.OwnerId;

        public string FrontlineLicenseProductName { get; private set; }

        public bool IsLicenseFrontlineInfoAvailable => _licenseStateService.LicenseType.IsFrontlineInfoAvailable();

        public bool IsLicenseDetailsInfoAvailable => _licenseStateService.LicenseType.IsDetailsInfoAvailable();

        /// <summary>
        /// An anonymous license or a bundle that needs an administrator always yields false,
        /// whatever the license type reports. The open-details command uses this as its CanExecute.
        /// </summary>
        public bool IsLicenseDetailsUrlAvailable =>
            !IsAnonymousLicense
            && _licenseStateService.LicenseType.IsLicenseDetailsUrlAvailable &&
            !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator;

        public bool IsSubscriptionCanceled => _licenseStateService.LicenseType.IsSubscriptionCanceled;

        public bool IsConnectedToBrineno => _ucpService.IsRegisteredAndNotAnonymous;

        public int DaysTillExpiration => _licenseStateService.LicenseType.DaysTillExpiration;

        public bool ExpiresToday => _licenseStateService.LicenseType.ExpiresToday;

        public int DaysTillEndOfGrace => _licenseStateService.LicenseType.DaysTillEndOfGrace;

        /// <summary>
        /// A value of -1 counts as past expiration; 0 does not, because ExpiresToday covers that
        /// day.
        /// </summary>
        public bool IsPastExpiration => DaysTillExpiration < 0;

        /// <summary>
        /// Only an exact 0 matches, so a negative count, where grace is already over, gives false.
        /// </summary>
        public bool EndOfGraceToday => DaysTillEndOfGrace == 0;

        public bool IsAnonymousLicense => _ucpService.IsAnonymousLicense;

        public bool OtherLicenseExists => _licenseStateService.LicenseType.OtherLicenseExists;

        public uint BrinenoProductId => _licenseStateService.LicenseType.BrinenoProductId;

        public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

        public uint ActiveDeviceCount => _licenseStateService.LicenseType.ActualDeviceCount;

        public uint MaxDeviceCount => _licenseStateService.LicenseType.MaxDeviceCount;

        public DateTime ExpirationDate => _licenseStateService.LicenseType.ExpirationDate;

        public bool IsHeaderPanelVisible => false;

        /// <summary>
        /// Tracks _licenseCommand directly, so it changes only when UpdateTutorialPurchaseCommand
        /// rebuilds the command.
        /// </summary>
        public bool IsNeedToShowTutorialInformation => _licenseCommand != null;

        /// <summary>
        /// Both the license-state check and the bundle check must pass. The bundle handler
        /// re-raises this property because the property reads the bundle information.
        /// </summary>
        public bool IsNeedToShowAlreadyHaveActivationCodeInformation =>
            CanShowAlreadyHaveActivationCodeInformation()
            && !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator;

        public bool IsNeedToShowTutorialPurchaseButton
        {
            get { return _isNeedToShowTutorialPurchaseButton; }
            set
            {
                SetProperty(ref _isNeedToShowTutorialPurchaseButton, value, () => Tracer.TraceInformation(
                    $"The property {nameof(IsNeedToShowTutorialPurchaseButton)} changed to {value}"));
            }
        }

        public bool IsNeedToShowAcquisitionPrice
        {
            get { return _isNeedToShowAcquisitionPrice; }
            set
            {
                SetProperty(ref _isNeedToShowAcquisitionPrice, value, () => Tracer.TraceInformation(
                    $"The property {nameof(IsNeedToShowAcquisitionPrice)} changed to {value}"));
            }
        }

        public bool IsTutorialInProgress
        {
            get => _isTutorialInProgress;
            // The setter is private, so the show and skip tutorial commands are the only writers.
            private set => SetProperty(ref _isTutorialInProgress, value);
        }

        public OfferPricesViewModel AcquisitionOffer { get; }

        public VpnProvider? FeaturingVpnProvider => _promotableVpnProviderService.VpnProvider;

        /// <summary>
        /// Gives the indexes of tutorial slides to hide for the featured VPN provider. A fresh
        /// array is assigned on every recomputation.
        /// </summary>
        public int[] HiddenSlideIndexes { get; private set; }

        public ZennonixBundleInformationBehavior ZennonixBundleInformationBehavior { get; }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Passes its own autorenewal help command to the details view model, so help opened from
        /// the details dialog raises this view model's AutorenewalHelpInteractionRequest.
        /// </summary>
        public LicenseDetailsViewModel CreateLicenseDetails()
        {
            var detailViewModel = _licenseDetailsViewModelFactory();
            detailViewModel.ShowAutorenewalHelpCommand = ShowAutorenewalHelpCommand;
            return detailViewModel;
        }

        /// <summary>
        /// Each handler added here is removed in Deactivate. The two calls must alternate, because
        /// a second Activate without a Deactivate in between would attach every handler again and
        /// run each refresh twice.
        /// </summary>
        public void Activate()
        {
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _ucpService.StatusChanged += UcpServiceOnStatusChanged;
            _frontlineLicenseProductNameEvents.OnGetLocalizedProductNameResultEvent += OnGetLocalizedFrontlineProductNameResultEvent;
            _frontlineLicenseProductNameEvents.OnGetLocalizedProductNameErrorEvent += OnGetLocalizedFrontlineProductNameErrorEvent;
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
            _promotableVpnProviderService.VpnProviderChanged += OnPromotableProviderChanged;
            AcquisitionOffer.PropertyChanged  += AcquisitionOfferChanged;
            ZennonixBundleInformationBehavior.PropertyChanged += OnZennonixBundleBehaviorChanged;

            // The licence state is refreshed before the first OnLicenseInfoChanged so the initial
            // raise of all properties reads current values; ZennonixBundleInformationBehavior is
            // activated first because the purchase flags read its Information.
            _licenseStateService.LicenseType.RefreshLicenseState();
            ZennonixBundleInformationBehavior.Activate();
            // These direct calls run synchronously on the caller's thread. OnLicenseInfoChanged is
            // reached here without the InUiAsync wrapper that the event overload adds.
            OnLicenseInfoChanged();
            OnUcpStatusChanged();
            OnVpnProviderModeChanged();
        }

        /// <summary>
        /// The stored values, such as the product name, the purchase flags and the slide indexes,
        /// keep their last values until the next Activate refreshes them.
        /// </summary>
        public void Deactivate()
        {
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _ucpService.StatusChanged -= UcpServiceOnStatusChanged;
            _frontlineLicenseProductNameEvents.OnGetLocalizedProductNameResultEvent -= OnGetLocalizedFrontlineProductNameResultEvent;
            _frontlineLicenseProductNameEvents.OnGetLocalizedProductNameErrorEvent -= OnGetLocalizedFrontlineProductNameErrorEvent;
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;
            _promotableVpnProviderService.VpnProviderChanged -= OnPromotableProviderChanged;
            AcquisitionOffer.PropertyChanged -= AcquisitionOfferChanged;
            ZennonixBundleInformationBehavior.PropertyChanged -= OnZennonixBundleBehaviorChanged;
            ZennonixBundleInformationBehavior.Deactivate();
        }

        /// <summary>
        /// The three navigation members only forward to AcquisitionOffer, which keeps its own
        /// navigation state.
        /// </summary>
        public void OnNavigatedTo(NavigationContext context)
        {
            AcquisitionOffer.OnNavigatedTo(context);
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
            AcquisitionOffer.OnNavigatedFrom(context);
        }

        public void BuildOptions(NavigationOptionsBuilder builder)
        {
            AcquisitionOffer.BuildOptions(builder);
        }

        #endregion Public methods

        #region Event Handlers

        /// <summary>
        /// The status carried by the event is ignored; the properties read the current state from
        /// UcpService again.
        /// </summary>
        private void UcpServiceOnStatusChanged(object sender, DataEventArgs<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus> eventArgs)
        {
            OnUcpStatusChanged();
        }

        /// <summary>
        /// The values are logged before they are raised. LicenseState is raised too, and the
        /// open-details command must re-query CanExecute because its predicate depends on
        /// IsAnonymousLicense, which changes with the UCP status.
        /// </summary>
        private void OnUcpStatusChanged()
        {
            Tracer.TraceInformation($"Refresh properties depends on a ucp status: {nameof(BrinenoAccount)}: {BrinenoAccount}; " +
                                    $"{nameof(IsConnectedToBrineno)}: {IsConnectedToBrineno}; " +
                                    $"{nameof(IsAnonymousLicense)}: {IsAnonymousLicense}; " +
                                    $"{nameof(IsLicenseDetailsUrlAvailable)}: {IsLicenseDetailsUrlAvailable}; " +
                                    $"{nameof(IsLicenseFrontlineInfoAvailable)}: {IsLicenseFrontlineInfoAvailable}; " +
                                    $"{nameof(IsLicenseDetailsInfoAvailable)}: {IsLicenseDetailsInfoAvailable};");

            RaisePropertyChanged(nameof(BrinenoAccount));
            RaisePropertyChanged(nameof(IsConnectedToBrineno));
            RaisePropertyChanged(nameof(IsAnonymousLicense));
            RaisePropertyChanged(nameof(LicenseState));
            RaisePropertyChanged(nameof(IsLicenseDetailsUrlAvailable));
            RaisePropertyChanged(nameof(IsLicenseFrontlineInfoAvailable));
            RaisePropertyChanged(nameof(IsLicenseDetailsInfoAvailable));
            OpenLicenseDetailsUrlCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Any offer property change, whatever its name, rebuilds the purchase command, because the
        /// rebuild reads OfferId, SiteId and IsPriceLoaded.
        /// </summary>
        private void AcquisitionOfferChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateTutorialPurchaseCommand();
        }

        /// <summary>
        /// The two license arguments are ignored. The refresh is queued through InUiAsync rather
        /// than run on the thread that raised the event.
        /// </summary>
        public void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved LicenseInfoChanged.");
                OnLicenseInfoChanged();
            });
        }

        /// <summary>
        /// The purchase command is rebuilt before RaiseAllPropertiesChanged so that the tutorial
        /// and purchase properties it raises already reflect the new license. Both URL commands
        /// then re-query their CanExecute predicates, which read license state.
        /// </summary>
        private void OnLicenseInfoChanged()
        {
            UpdateFrontlineLicenseProductNameAsync();
            UpdateTutorialPurchaseCommand();
            RaiseAllPropertiesChanged();
            OpenLicenseDetailsUrlCommand.RaiseCanExecuteChanged();
            SubscriptionResumeUrlCommand.RaiseCanExecuteChanged();

            Tracer.TraceInformation($"Refresh properties depends on a license state: " +
                                    $"{nameof(IsLicenseDetailsUrlAvailable)}: {IsLicenseDetailsUrlAvailable}; " +
                                    $"{nameof(IsNeedToShowTutorialInformation)}: {IsNeedToShowTutorialInformation};");
        }

        /// <summary>
        /// Despite the name, this returns nothing and does not wait. A free license takes the name
        /// from local resources immediately, while any other state starts a provider lookup whose
        /// answer comes back through the result or error event.
        /// </summary>
        private void UpdateFrontlineLicenseProductNameAsync()
        {
            // If license is not frontline (so called - Free)
            // then we do not need to synchronize localized string with WebLoc (brineno service)
            if (_licenseStateService.LicenseType.LicenseState == LicenseState.FreeLicense)
            {
                // Reads the fixed string for the ProductName entry in the MainWindow scope through
                // the same LocExtension used by the markup.
                var productName = GetLocalizedString("ProductName", "MainWindow").ProvideConstantStringValue();
                OnFrontlineLicenseProductNameChangedAsync(productName);
            }
            else
            {
                // The uint product id is cast to int, so in the default unchecked context values
                // above int.MaxValue become negative. The reply is handled only while the events
                // are still subscribed.
                _frontlineLicenseProductNameProvider.GetLocalizedProductName((int)BrinenoProductId);
            }
        }

        private void OnGetLocalizedFrontlineProductNameResultEvent(LocalizedProductNameInfo info)
        {
            OnFrontlineLicenseProductNameChangedAsync(info.ProductName);
        }

        /// <summary>
        /// Publishing an empty name on error replaces any name left over from an earlier license.
        /// </summary>
        private void OnGetLocalizedFrontlineProductNameErrorEvent(int error)
        {
            Tracer.TraceError($"OnGetLocalizedProductNameErrorEvent, error={error}; showing FrontlineLicenseProductName as an empty string");
            OnFrontlineLicenseProductNameChangedAsync(string.Empty);
        }

        /// <summary>
        /// The assignment and its notification are queued together through InUiAsync. When several
        /// replies arrive, the last one queued wins.
        /// </summary>
        private void OnFrontlineLicenseProductNameChangedAsync(string name)
        {
            InUiAsync(() =>
            {
                FrontlineLicenseProductName = name;
                RaisePropertyChanged(nameof(FrontlineLicenseProductName));
            });
        }

        #endregion

        /// <summary>
        /// The commands are created once, at construction. Only the details URL and subscription
        /// resume commands have CanExecute predicates, so they are the ones refreshed with
        /// RaiseCanExecuteChanged after state changes.
        /// </summary>
        private void InitializeCommands(
            ViewLauncher viewLauncher,
            UrlLauncher purchaseUrlLauncher,
            UcpLogoutWizardService ucpLogoutWizardService)
        {
            ShowTutorialSlidesCommand = new DelegateCommand(ShowTutorialSlides);
            SkipTutorialSlidesCommand = new DelegateCommand(CloseTutorialSlides);
            ShowLicenseDetailsCommand = new DelegateCommand(ShowLicenseDetails);
            // Each execution raises the request with a new AutorenewalHelpViewModel.
            ShowAutorenewalHelpCommand = new DelegateCommand(() => AutorenewalHelpInteractionRequest.Raise(new AutorenewalHelpViewModel()));
            OpenLicenseDetailsUrlCommand = new NavigateExternalCommand(
                        () => purchaseUrlLauncher.LaunchLicenseDetailsUrl("License"),
                        () => IsLicenseDetailsUrlAvailable);

            // Stays enabled only while the subscription is reported as canceled, and it is
            // re-evaluated in OnLicenseInfoChanged.
            SubscriptionResumeUrlCommand = new NavigateExternalCommand(() => purchaseUrlLauncher.LaunchSubscriptionResumeUrl("License"), () => IsSubscriptionCanceled);
            // Both help commands resolve a topic id by key at execution time and have no
            // CanExecute predicate.
            ShowSubscriptionOnlineHelpCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("Subscription")));
            OpenOtherSubscriptionUrlCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("OtherLicense")));
            LoginToBrinenoCommand = new DelegateCommand(() => LoginToBrineno(ucpLogoutWizardService, viewLauncher));
            ShowBrinenoCommand = new DelegateCommand(viewLauncher.ShowUserProfile);
            ActivateCodeCommand = new DelegateCommand(() => viewLauncher.ShowCodeActivationView(false));

            TutorialPurchaseCommand = new DelegateCommand(TutorialPurchaseCommandHandler);
        }

        /// <summary>
        /// Bound once to the property, this handler forwards to whichever purchase command is
        /// current at click time, so rebuilding _licenseCommand needs no rebinding in the view.
        /// </summary>
        private void TutorialPurchaseCommandHandler()
        {
            if (_licenseCommand == null)
            {
                Tracer.TraceInformation($"{nameof(TutorialPurchaseCommand)} can't be executed cause the inner license command is null.");
                return;
            }

            // The inner command receives a null parameter; any CanExecute it has is not consulted
            // here.
            _licenseCommand.Execute(null);
        }

        /// <summary>
        /// This is called on license changes, offer property changes and bundle-behavior changes.
        /// It replaces the command on every call, even when nothing relevant changed, and then
        /// raises the two properties derived from it.
        /// </summary>
        private void UpdateTutorialPurchaseCommand()
        {
            var license = _licenseStateService.LicenseType;
            _licenseCommand = _licenseCommandFactory.GetPurchaseCommand(license, "License", AcquisitionOffer.OfferId, AcquisitionOffer.SiteId);

            // For example, if the price is not yet loaded and no administrator contact is needed,
            // the button shows; once the price loads, the price replaces the button.
            IsNeedToShowTutorialPurchaseButton = !AcquisitionOffer.IsPriceLoaded && !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator;
            IsNeedToShowAcquisitionPrice = AcquisitionOffer.IsPriceLoaded && !ZennonixBundleInformationBehavior.Information.IsNeedToContactAdministrator;

            RaisePropertyChanged(nameof(IsNeedToShowTutorialInformation));
            RaisePropertyChanged(nameof(TutorialPurchaseCommandType));
        }

        /// <summary>
        /// There are three paths. A logout already in progress ignores the click; a connected
        /// account is logged out first; otherwise the login view opens directly.
        /// </summary>
        private void LoginToBrineno(UcpLogoutWizardService ucpLogoutWizardService, ViewLauncher viewLauncher)
        {
            if (ucpLogoutWizardService.UcpLogoutWizardState == UcpLogoutWizardState.Progress)
            {
                Tracer.TraceInformation("Logout from license view already in progress");
            }
            else if (IsConnectedToBrineno)
            {
                // This local handler removes itself as soon as the wizard leaves the Progress
                // state, so it fires at most once per logout. The login view opens only after a
                // successful logout, and any other final state ends silently.
                void OnLogoutWizardServiceOnUcpLogoutStateChangedEvent(object sender, DataEventArgs<UcpLogoutWizardState> eventArgs)
                {
                    if (eventArgs.Value != UcpLogoutWizardState.Progress)
                    {
                        ucpLogoutWizardService.UcpLogoutStateChangedEvent -= OnLogoutWizardServiceOnUcpLogoutStateChangedEvent;
                        if (eventArgs.Value == UcpLogoutWizardState.Succeeded)
                        {
                            viewLauncher.ShowUcpLoginView();
                        }
                    }
                }

                // The handler is attached before Logout starts, so a state change raised during
                // that call is not missed.
                ucpLogoutWizardService.UcpLogoutStateChangedEvent += OnLogoutWizardServiceOnUcpLogoutStateChangedEvent;
                ucpLogoutWizardService.Logout();
            }
            else
            {
                viewLauncher.ShowUcpLoginView();
            }
        }

        private void ShowLicenseDetails() => LicenseDetailsInteractionRequest.Raise(CreateLicenseDetails());

        /// <summary>
        /// The logging runs synchronously, while the notifications and the slide recomputation are
        /// queued through InUiAsync. This method also serves changes to the promotable provider.
        /// </summary>
        private void OnVpnProviderModeChanged()
        {
            Tracer.TraceInformation($"Refresh properties depends on a vpn provider mode: " +
                                    $"{nameof(IsGuiBlocked)}: {IsGuiBlocked}; " +
                                    $"{nameof(FeaturingVpnProvider)}: {FeaturingVpnProvider}; " +
                                    $"{nameof(IsNeedToShowTutorialInformation)}: {IsNeedToShowTutorialInformation};");

            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsGuiBlocked));
                RaisePropertyChanged(nameof(FeaturingVpnProvider));
                UpdateHiddenSlideIndexes();
            });
        }

        /// <summary>
        /// The event arguments are only null-checked. The new provider is read back from the
        /// service when the handler runs.
        /// </summary>
        private void OnPromotableProviderChanged(object sender, VpnProviderChangedEventArgs eventArgs)
        {
            Guard.ArgumentIsNotNull(eventArgs, nameof(eventArgs));
            OnVpnProviderModeChanged();
        }

        /// <summary>
        /// The guard on the first arm covers both states. DeviceLimitReached and
        /// DetachedFromLicense give true only for an anonymous license; otherwise no later arm
        /// lists them, so the result is false. Every state in the second arm gives true regardless
        /// of anonymity, and unlisted states give false.
        /// </summary>
        private bool CanShowAlreadyHaveActivationCodeInformation()
        {
            var licenseState = _licenseStateService.LicenseType.LicenseState;
            var isAnonymousLicense = IsAnonymousLicense;
            var result = _licenseStateService.LicenseType.LicenseState switch
            {
                LicenseState.DeviceLimitReached or LicenseState.DetachedFromLicense when isAnonymousLicense => true,
                LicenseState.FreeLicense or LicenseState.XspDoubleLicense or LicenseState.BrinenoExpired
                    or LicenseState.BrinenoExpiredCanceled or LicenseState.BrinenoGrace or LicenseState.CommercialExpiresSoon or LicenseState.CommercialExpiresSoon2
                    or LicenseState.CommercialLimited or LicenseState.CommercialExpired or LicenseState.CommercialGrace
                    or LicenseState.TrialOptOutCommercialGrace or LicenseState.TrialOptOutSubscriptionGrace or LicenseState.TrialOptOutCommercialExpired or LicenseState.TrialOptOutCancelledExpired
                    or LicenseState.TrialOptInInvalidExpiration or LicenseState.TrialOptIn or LicenseState.TrialOptInExpireSoon or LicenseState.TrialOptInExpireSoon2 or LicenseState.TrialOptInExpired or LicenseState.TrialOptInGrace
                    or LicenseState.Blocked
                    => true,
                _ => false,
            };

            Tracer.TraceInformation($"Can show activation code information for ({licenseState}, {isAnonymousLicense}): {result}.");
            return result;
        }

        private void ShowTutorialSlides()
        {
            Tracer.TraceInformation("Show tutorial slides.");
            IsTutorialInProgress = true;
        }

        private void CloseTutorialSlides()
        {
            Tracer.TraceInformation("Close tutorial slides.");
            IsTutorialInProgress = false;
        }

        /// <summary>
        /// For example, Standard hides slides 5 and 6, OnDemand or Toll also hides slide 1, and a
        /// null or any other provider hides none. The property is raised each time because a new
        /// array is assigned.
        /// </summary>
        private void UpdateHiddenSlideIndexes()
        {
            HiddenSlideIndexes = FeaturingVpnProvider switch
            {
                VpnProvider.Standard => new[] { 5, 6 },
                VpnProvider.OnDemand or VpnProvider.Toll => new[] { 1, 5, 6 },
                _ => Array.Empty<int>()
            };
            Tracer.TraceInformation($"{nameof(HiddenSlideIndexes)}=[{string.Join(", ", HiddenSlideIndexes)}]");
            RaisePropertyChanged(nameof(HiddenSlideIndexes));
        }

        /// <summary>
        /// Any behavior property change triggers this. The purchase flags and the two properties
        /// below all read Information.IsNeedToContactAdministrator, so they are recomputed or
        /// re-raised together.
        /// </summary>
        private void OnZennonixBundleBehaviorChanged(object _, PropertyChangedEventArgs __)
        {
            Tracer.TraceInformation("Recieved the PropertyChanged event");
            UpdateTutorialPurchaseCommand();
            RaisePropertyChanged(nameof(IsNeedToShowAlreadyHaveActivationCodeInformation));
            RaisePropertyChanged(nameof(IsLicenseDetailsUrlAvailable));

            Tracer.TraceInformation($"{nameof(IsLicenseDetailsUrlAvailable)} = {IsLicenseDetailsUrlAvailable}; {nameof(IsNeedToShowAcquisitionPrice)} = {IsNeedToShowAcquisitionPrice}; {nameof(IsNeedToShowTutorialPurchaseButton)} = {IsNeedToShowTutorialPurchaseButton}");
        }

        /// <summary>
        /// Builds a localization markup extension for an id and scope. Parameters are attached only
        /// when a dictionary is supplied, and the one caller here passes none.
        /// </summary>
        private static LocExtension GetLocalizedString(string locId, string scope, System.Collections.Generic.Dictionary<string, string> parameters = null)
        {
            var locExtension = new LocExtension(locId, scope);
            if (parameters != null)
            {
                locExtension.Params = new LocParameterCollection(parameters);
            }
            return locExtension;
        }
    }
}
