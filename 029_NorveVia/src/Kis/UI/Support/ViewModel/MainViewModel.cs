/*
 * Backs the support page. The constructor reads product version, OS version, database date,
 * rebranding flags, GDPR region and license validity once, builds the support link list, and wires
 * commands to navigation, update and URL-opening services. Activate subscribes to
 * troubleshooter-state, activation-code-availability and license-state events, creates a fresh
 * premium-services child view model, and pushes the current license state. Deactivate removes
 * those subscriptions and deactivates the child. Activate must run before Deactivate, because
 * PremiumServicesSupportViewModel is only assigned in Activate.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.SystemInfo;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Support.ViewModel {
    [UiEventStatistics]
    public sealed class MainViewModel : BaseViewModel, IActivationAware {
        /// <summary>
        /// Backing field for TroubleshootingUtilRunning; the problem-recorder command is enabled
        /// only while it is false.
        /// </summary>
        private bool _troubleshootingUtilRunning;

        /// <summary>
        /// Only these two product types can show the customer service link; any other product type
        /// hides it whatever the rebranding flags say.
        /// </summary>
        private readonly ProductType[] _productsForCustomerService =
        {
            ProductType.KisInternetSecurity,
            ProductType.ZennonixKavForLinux
        };

        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly RecoverActivationCodeService _recoverActivationCodeService;
        private readonly ISupportInfoCollector _supportInfoCollector;
        /// <summary>
        /// Source of troubleshooter state changes; it is subscribed to only between Activate and
        /// Deactivate.
        /// </summary>
        private readonly SupportInfoCollectorEventsSubscription _problemRecorderEvents;
        /// <summary>
        /// Held as a concrete DelegateCommand so that RaiseCanExecuteChanged can be called when the
        /// troubleshooter state changes.
        /// </summary>
        private readonly DelegateCommand _showProblemRecorderCommand;
        /// <summary>
        /// Invoked on every Activate, so each activation gets a new child view model.
        /// </summary>
        private readonly Func<PremiumServicesSupportViewModel> _premiumServicesSupportViewModelFactory;

        public MainViewModel(
            IActiveLicenseStateProvider activeLicenseStateProvider,
            BasesInfoProvider basesInfoProvider,
            ProductVersionInfoProvider productVersionInfo,
            IProductUpdateFacade productUpdateFacade,
            ProductUrlProvider productUrlProvider,
            InteractiveUpdateService interactiveUpdateService,
            IRebrandingParameters rebrandingParameters,
            ProductType productType,
            ViewNavigator viewNavigator,
            OpenUrlInDefaultBrowser openUrlService,
            AgreementsManager agreementsManager,
            RecoverActivationCodeService recoverActivationCodeService,
            ISupportInfoCollector supportInfoCollector,
            SupportInfoCollectorEventsSubscription problemRecorderEvents,
            OnlineChatSupportLinkViewModel onlineChatSupportLink,
            Func<PremiumServicesSupportViewModel> premiumServicesSupportViewModelFactory,
            UcpClient ucpClient)
            : base("Support") {

            Guard.ArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider));
            Guard.ArgumentIsNotNull(basesInfoProvider, nameof(basesInfoProvider));
            Guard.ArgumentIsNotNull(productVersionInfo, nameof(productVersionInfo));
            Guard.ArgumentIsNotNull(productUpdateFacade, nameof(productUpdateFacade));
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(interactiveUpdateService, nameof(interactiveUpdateService));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
            Guard.ArgumentIsNotNull(recoverActivationCodeService, nameof(recoverActivationCodeService));
            Guard.ArgumentIsNotNull(onlineChatSupportLink, nameof(onlineChatSupportLink));
            Guard.ArgumentIsNotNull(premiumServicesSupportViewModelFactory, nameof(premiumServicesSupportViewModelFactory));
            Guard.ArgumentIsNotNull(ucpClient, nameof(ucpClient));

            _problemRecorderEvents = Guard.EnsureArgumentIsNotNull(problemRecorderEvents, nameof(problemRecorderEvents));
            _productUrlProvider = productUrlProvider;
            _rebrandingParameters = rebrandingParameters;
            _activeLicenseStateProvider = activeLicenseStateProvider;
            _recoverActivationCodeService = recoverActivationCodeService;

            _supportInfoCollector = Guard.EnsureArgumentIsNotNull(supportInfoCollector, nameof(supportInfoCollector));

            _premiumServicesSupportViewModelFactory = premiumServicesSupportViewModelFactory;

            // When no OS version is detected, IsOsVersionDetected is false and OsVersion is the
            // empty-or-value string from GetStringOrEmpty, so the view can tell the two cases
            // apart.
            var osVersion = LocalizedOsVersion.GetOsVersionString();
            IsOsVersionDetected = osVersion.HasValue;
            OsVersion = osVersion.GetStringOrEmpty();

            CanShowLicenseDialog = !rebrandingParameters.ShouldHideLicenseDetailInformation;

            CanShowNotGdprProductsLink = !rebrandingParameters.ShouldHideNotGdprProductsLink;

            // Checked once at construction; Activate does not refresh it.
            IsNewVersionAvailable = productUpdateFacade.IsNewVersionAvailable();

            DatabaseReleaseDate = basesInfoProvider.DatabaseReleaseDate.ToLocalTimeSafe();

            ProductType = productType;
            ProductVersion = productVersionInfo.ProductDisplayVersion;
            // Keeps only the segment after the last dot, in parentheses: "1.2.3" becomes "(3)" and
            // "7" becomes "(7)". Null or empty gives an empty string.
            ProductHotfix = string.IsNullOrEmpty(productVersionInfo.ProductHotfix)
                                ? string.Empty
                                : $"({productVersionInfo.ProductHotfix.Split('.').Last()})";

            // Support tools are hidden only for the KsKav product type.
            AreSupportToolsAvailable = productType != ProductType.KsKav;

            IsGdpr = agreementsManager.IsGdprRegion;
            // Every invalid reason other than CRCIsIncorrect still counts as a valid license here.
            IsValidLicense = activeLicenseStateProvider.InvalidReason != InvalidReason.CRCIsIncorrect;

            // Initial value only; ActivationCodeAvailability overwrites it while the view is
            // active.
            ShouldShowShowActivationCode = _recoverActivationCodeService.CouldRecoverActivationCode;

            ShouldHideCustomerService = _rebrandingParameters.HideCustomerSupportLink || ProductType.NotIn(_productsForCustomerService);

            // InitializeLinks reads _rebrandingParameters, so that field must already be assigned
            // at this point.
            InitializeLinks(onlineChatSupportLink);

            // The can-execute result cannot change later, because CanShowLicenseDialog is get-only
            // and set once above.
            ShowLicenseAdditionalInfoCommand = new DelegateCommand(viewNavigator.ShowLicenseDetails, () => CanShowLicenseDialog);

            UpdateCommand = new DelegateCommand(interactiveUpdateService.RunUpdate);

            ShowSupportToolsCommand = new DelegateCommand(viewNavigator.ShowSupportTools);

            // Launches the troubleshooter and traces the result as a name, in hex and in decimal.
            // Any result other than sOk or the one specific code compared here raises
            // TroubleshooterNotFoundRequest for the view. The command is disabled while the
            // troubleshooter reports it is running.
            _showProblemRecorderCommand = new DelegateCommand(() => {
                var result = _supportInfoCollector.LaunchTroubleshooter();
                Tracer.TraceInformation($"LaunchTroubleshooter returns={result} (0x{(int)result:X8}|{(int)result})");
                if (result != ResultCode.sOk && (int)result != unchecked((int)0x80000051)) TroubleshooterNotFoundRequest.Raise();
            }, () => !TroubleshootingUtilRunning);
            ChangeLicenseTier = new DelegateCommand(() => viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance));
            OpenGdprProductLink = new NavigateExternalCommand(() => openUrlService.OpenExternalUrl(productUrlProvider.GdprProductsLink(), GetType().Name));
            // Besides the action, two delegates are passed. The first reads
            // ShouldShowShowActivationCode live, so updates from ActivationCodeAvailability are
            // seen. The second queries the UCP connection status each time it is evaluated.
            ShowActivationCodeCommand = new NavigateCommand(() => recoverActivationCodeService.RecoverActivationCode(GetType().Name),
                                                            () => ShouldShowShowActivationCode,
                                                            () => ucpClient.GetConnectionStatus().IsRegistered());
            ShowCustomerServiceCommand = new NavigateExternalCommand(() => {
                openUrlService.OpenExternalUrl(productUrlProvider.CustomerServiceLink(), GetType().Name);
            }, () => !ShouldHideCustomerService);

            // The description is available only in a GDPR region and only when rebranding does not
            // hide it.
            IsAvailableDescription = agreementsManager.IsGdprRegion && !rebrandingParameters.ShouldHideCustomerServiceDescription;
        }

        /// <summary>
        /// The handler is subscribed before the current troubleshooter state is read. Any change
        /// made after the read therefore still arrives as an event, and the running flag is correct
        /// even if no event ever fires.
        /// </summary>
        public void Activate() {
            Tracer.TraceMethodStart();

            _problemRecorderEvents.OnStateChangedEvent += OnProblemRecorderStateChanged;
            OnProblemRecorderStateChanged(_supportInfoCollector.GetTroubleshooterState());

            _recoverActivationCodeService.ActivationCodeAvailabilityChanged += ActivationCodeAvailability;
            _activeLicenseStateProvider.LicenseStateChanged += UpdateLicenseState;
            // A new child is created on each activation; the RaisePropertyChanged below tells
            // bindings that the instance was replaced.
            PremiumServicesSupportViewModel = _premiumServicesSupportViewModelFactory();
            PremiumServicesSupportViewModel.Activate();
            // Called directly so license-derived properties reflect the current state without
            // waiting for a LicenseStateChanged event.
            UpdateLicenseState(this, EventArgs.Empty);
            RaisePropertyChanged(nameof(PremiumServicesSupportViewModel));

            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Mirrors Activate. It dereferences PremiumServicesSupportViewModel, which is null until
        /// Activate has run. The child is not cleared here; the next Activate replaces it.
        /// </summary>
        public void Deactivate() {
            Tracer.TraceMethodCall(nameof(Deactivate));

            _problemRecorderEvents.OnStateChangedEvent -= OnProblemRecorderStateChanged;

            _recoverActivationCodeService.ActivationCodeAvailabilityChanged -= ActivationCodeAvailability;
            _activeLicenseStateProvider.LicenseStateChanged -= UpdateLicenseState;
            PremiumServicesSupportViewModel.Deactivate();
        }

        public PremiumServicesSupportViewModel PremiumServicesSupportViewModel { get; private set; }
        public bool CanShowNotGdprProductsLink { get; }
        public bool IsGdpr { get; private set; }

        public ProductType ProductType { get; private set; }
        public string ProductVersion { get; private set; }
        public string ProductHotfix { get; private set; }

        public bool IsNewVersionAvailable { get; private set; }

        public DateTime DatabaseReleaseDate { get; private set; }

        public string OsVersion { get; private set; }

        public bool IsOsVersionDetected { get; private set; }

        public bool IsAvailableDescription { get; private set; }

        /// <summary>
        /// The setter goes through SetProperty so bindings are notified, unlike the plain
        /// auto-properties in this class.
        /// </summary>
        public bool TroubleshootingUtilRunning {
            get => _troubleshootingUtilRunning;
            private set => SetProperty(ref _troubleshootingUtilRunning, value);
        }

        public string LicenseNumber { get; private set; }
        public bool IsLicenseVisible { get; private set; }
        public bool HasLicense { get; private set; }

        public bool CanShowLicenseDialog { get; }

        public bool ShowNoSupportWarning { get; private set; }

        public bool AreSupportToolsAvailable { get; private set; }
        public NoSupportReason NotSupportedReason { get; private set; }
        public ObservableCollection<BaseViewModel> Links { get; private set; }
        public bool IsValidLicense { get; private set; }
        public ICommand ShowLicenseAdditionalInfoCommand { get; private set; }
        public ICommand UpdateCommand { get; private set; }
        public ICommand ShowSupportToolsCommand { get; private set; }
        public ICommand ShowProblemRecorderCommand => _showProblemRecorderCommand;
        public ICommand ChangeLicenseTier { get; private set; }
        public ICommand OpenGdprProductLink { get; private set; }
        public ICommand ShowActivationCodeCommand { get; }
        public ICommand ShowCustomerServiceCommand { get; private set; }

        public bool ShouldHideCustomerService { get; }

        public bool ShouldShowShowActivationCode { get; private set; }

        /// <summary>
        /// Raised by the problem-recorder command when launching the troubleshooter fails with an
        /// unrecognized result.
        /// </summary>
        public InteractionRequest TroubleshooterNotFoundRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Any state other than Stopped counts as running. The can-execute refresh afterwards
        /// re-enables or disables the problem-recorder button to match.
        /// </summary>
        private void OnProblemRecorderStateChanged(TroubleshooterState newState) {
            TroubleshootingUtilRunning = newState != TroubleshooterState.Stopped;
            Tracer.TraceMethodInfo($"troubleshooterState={newState}; TroubleshootingUtilRunning={TroubleshootingUtilRunning}");
            _showProblemRecorderCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// ShouldShowShowActivationCode is an auto-property that does not notify, so the explicit
        /// RaisePropertyChanged is needed for bindings and for the activation-code command's
        /// condition.
        /// </summary>
        private void ActivationCodeAvailability(object sender, DataEventArgs<bool> args) {
            ShouldShowShowActivationCode = args.Value;
            RaisePropertyChanged(nameof(ShouldShowShowActivationCode));
        }

        /// <summary>
        /// When rebranding hides support links, Links stays empty. When links may be shown, the
        /// customized links are used as given; for example, two customized entries produce exactly
        /// those two links. Only when the customized list is empty does Links fall back to four
        /// defaults: online chat, one-click software check, knowledge base and forum.
        /// </summary>
        private void InitializeLinks(OnlineChatSupportLinkViewModel onlineChatSupportLink) {
            var customizedLinks = _rebrandingParameters.SupportWindowLinks.ToList();
            var canShowCustomizedLinks = !_rebrandingParameters.ShouldHideSupportLinks;
            Tracer.TraceInformation($"Customized links count = {customizedLinks.Count}, Can show - {canShowCustomizedLinks}");

            Links = new ObservableCollection<BaseViewModel>();

            if (canShowCustomizedLinks) {
                Links.AddRange(customizedLinks.Select(CreateSupportLinkViewModel));

                if (!Links.Any()) {
                    // A new collection instance is assigned rather than filling the existing one.
                    // This is still the constructor, so no binding has observed the earlier
                    // instance.
                    Links = new ObservableCollection<BaseViewModel> {
                        onlineChatSupportLink,
                        CreateSupportLinkViewModel(SupportLinkType.GeneralOneClickSoftwareCheck),
                        CreateSupportLinkViewModel(SupportLinkType.KnowledgeBase),
                        CreateSupportLinkViewModel(SupportLinkType.Forum)
                    };
                }
            }
        }

        /// <summary>
        /// A URL that is present but blank or whitespace gets a do-nothing command. Otherwise the
        /// URL is resolved inside the command, at click time, and opened in the default browser.
        /// </summary>
        private SupportLinkViewModel CreateSupportLinkViewModel(SupportLinkInfo linkInfo) {
            return new SupportLinkViewModel {
                LinkInfo = linkInfo,
                Command = linkInfo.Url.HasValue && string.IsNullOrWhiteSpace(linkInfo.Url.Value)
                              ? new DelegateCommand(() => {})
                              : new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(GetUrlForLink(linkInfo.Type, linkInfo.Url)))
            };
        }

        /// <summary>
        /// All optional fields are None, so GetUrlForLink chooses the URL purely by link type.
        /// </summary>
        private SupportLinkViewModel CreateSupportLinkViewModel(SupportLinkType linkType) {
            return CreateSupportLinkViewModel(new SupportLinkInfo {
                Type = linkType,
                Url = Option.None<string>(),
                Header = Option.None<string>(),
                Description = Option.None<string>(),
            });
        }

        /// <summary>
        /// An explicit URL always wins and is passed through the provider's ResolveUrl. Without
        /// one, the URL depends on the link type. Custom, or any type not listed, yields an empty
        /// string. The sender name passed on is this class's type name.
        /// </summary>
        private string GetUrlForLink(SupportLinkType linkType, Option<string> optionalUrl) {
            var senderName = GetType().Name;

            if (optionalUrl.HasValue) { return _productUrlProvider.ResolveUrl(optionalUrl.Value, senderName); }

            var url = string.Empty;
            switch (linkType) {
                case SupportLinkType.GeneralOneClickSoftwareCheck: url = _productUrlProvider.GeneralOneClickSupportLink(senderName); break;
                case SupportLinkType.KnowledgeBase: url = _productUrlProvider.KnowledgeBaseLink(senderName); break;
                case SupportLinkType.Forum: url = _productUrlProvider.ForumLink(senderName); break;
                case SupportLinkType.Custom:
                default:                 break;
            }

            return url;
        }

        /// <summary>
        /// LicenseNumber is empty without an active license. The number is visible only when a
        /// license is active, it is not SaaS-free, and rebranding does not hide the number.
        /// </summary>
        private void UpdateLicenseState(object sender, EventArgs e) {
            HasLicense = _activeLicenseStateProvider.HasActiveLicense;
            LicenseNumber = _activeLicenseStateProvider.HasActiveLicense ? _activeLicenseStateProvider.LicenseNumber : string.Empty;
            IsLicenseVisible = _activeLicenseStateProvider.HasActiveLicense &&
                               !_activeLicenseStateProvider.IsSaasFree &&
                               !_rebrandingParameters.ShouldHideLicenseNumber;

            // The checks run in priority order, so KsKav always gives FreeProduct, even on a free
            // SaaS tier. Any other product on the Free tier gives FreeLicenseTier, and everything
            // else gives None. ShowNoSupportWarning follows directly from the result.
            if (ProductType == ProductType.KsKav) NotSupportedReason = NoSupportReason.FreeProduct;
            else if (_activeLicenseStateProvider.SaasTier == SaasTier.Free) NotSupportedReason = NoSupportReason.FreeLicenseTier;
            else NotSupportedReason = NoSupportReason.None;

            ShowNoSupportWarning = NotSupportedReason != NoSupportReason.None;

            // The properties set above are auto-properties that raise no notifications of their
            // own, so one bulk notification refreshes all bindings at once.
            RaiseAllPropertiesChanged();
        }
    }
}
