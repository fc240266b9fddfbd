/*
 * Drives the WPF page for sharing a license: it shows a QR code, builds a shareable link from a
 * downloaded license token, and offers commands that open portal pages or the connection chat.
 * Activate subscribes to events from the QR code retriever, the license token provider, the active
 * license state provider and the UCP service, then calls UpdatePage to read the current state and
 * raise change notifications; Deactivate removes the same handlers. Incoming state is copied into
 * QrCodeState, LicenseTokenState and ShareLicenseViaTokenLink, and the derived boolean properties
 * are re-raised so bindings and command predicates re-evaluate. Leaving the page releases the
 * purchase scenario and cancels pending QR and token downloads. Statistics are sent when a static
 * or loaded QR code, or a non-empty share link, appears.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Ucp.View;
using NorveVia.Kis.UI.Ucp.View.Controls;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Regions;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.ViewModel;

[UiEventStatistics]
public sealed class ShareLicensePageViewModel : BaseViewModel, INavigationAware, IActivationAware
{
    /// <summary>
    /// Changed only through the LicenseTokenState setter, so the three properties derived from it
    /// are re-raised together.
    /// </summary>
    private LicenseTokenState _licenseTokenState;
    /// <summary>
    /// Starts as null and is set by UpdateTokenState to either string.Empty (blank token) or a link
    /// built by GetShareLink.
    /// </summary>
    private string _shareLicenseViaTokenLink;
    private QrCodeState _qrCodeState;
    private readonly bool _isGdpr;
    private readonly IQrCodeRetrieverController _qrCodeRetriever;
    private readonly IUcpClientInfoProvider _ucpInfo;
    private readonly UcpService _ucpService;
    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
    private readonly IUiEventSender _uiEventSender;
    private readonly UiEventFactory _uiEventFactory;
    private readonly IKisViewNavigator _viewNavigator;
    private readonly FeatureFlagsProvider _featureFlagsProvider;
    private readonly ILicenseTokenProviderController _licenseTokenProvider;
    private readonly ProductUrlProvider _productUrlProvider;
    private readonly IProductFeaturesProvider _productFeaturesProvider;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly PurchaseStatisticsSender _purchaseStatisticsSender;
    /// <summary>
    /// True for the two small office product types, which skip the authorization prompt in
    /// OnNavigatedTo.
    /// </summary>
    private readonly bool _isZennonix;
    /// <summary>
    /// The same action name is passed both to the share link builder and to the QR code refresh.
    /// </summary>
    private readonly string _actionNameForLink;

    public ShareLicensePageViewModel(
        IQrCodeRetrieverController qrCodeRetriever,
        IUcpClient ucpInfo,
        UcpService ucpService,
        ActiveLicenseStateProvider activeLicenseStateProvider,
        IBrinenoPortalRedirector brinenoPortalRedirector,
        IQrCodePromo qrCodePromo,
        AgreementsManager agreementManager,
        IUiEventSender uiEventSender,
        UiEventFactory uiEventFactory,
        IKisViewNavigator viewNavigator,
        FeatureFlagsProvider featureFlagsProvider,
        ILicenseTokenProviderController licenseTokenRetriever,
        ProductUrlProvider productUrlProvider,
        IProductFeaturesProvider productFeaturesProvider,
        IHardwareIdProvider hardwareIdProvider,
        PurchaseScenarioHolder purchaseScenarioHolder,
        PurchaseStatisticsSender purchaseStatisticsSender,
        ProductType productType)
    {
        AskForAuthorizationInteractionRequest = new InteractionRequest<AskForAuthorizationDialogObject>();
        _actionNameForLink = "ShareLicense";

        // These four dependencies are checked but not stored: each is used only inside the
        // constructor, directly or through the command lambdas below.
        Guard.ArgumentIsNotNull(brinenoPortalRedirector);
        Guard.ArgumentIsNotNull(qrCodePromo);
        Guard.ArgumentIsNotNull(agreementManager);
        Guard.ArgumentIsNotNull(hardwareIdProvider);

        _qrCodeRetriever = Guard.EnsureArgumentIsNotNull(qrCodeRetriever);
        _ucpInfo = Guard.EnsureArgumentIsNotNull(ucpInfo);
        _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
        _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
        _licenseTokenProvider = Guard.EnsureArgumentIsNotNull(licenseTokenRetriever);
        _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
        _purchaseStatisticsSender = Guard.EnsureArgumentIsNotNull(purchaseStatisticsSender);

        qrCodePromo.DisableQrCodePromos();

        _isGdpr = agreementManager.IsGdprRegion;
        // For example, ProductType.DaldarioSmallOfficeSecurityForFileServer gives true and any
        // type outside the pattern gives false.
        _isZennonix = productType is ProductType.DaldarioSmallOfficeSecurityForPersonalComputer or ProductType.DaldarioSmallOfficeSecurityForFileServer;
        // The class name serves as the referer passed to the portal redirector by the commands
        // below.
        var refererUrl = GetType().Name;

        GoToMyAccountCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.ShareLicenseByEmail(refererUrl));
        // IsConnected sits inside the lambda, so it is read when the command runs, not at
        // construction.
        GoToDownloadsCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenDownloadsPage(refererUrl,
            IsConnected));
        GetCodeCommand = new DelegateCommand(GetQrCode);
        // Disabled while a QR code is loading; GetCodeCommand has no such predicate.
        UpdateCodeCommand = new ObservableCommand(GetQrCode, () => QrCodeState != QrCodeState.Loading);

        // Offered only while the client is not connected.
        OpenUcpConnectionChat = new ObservableCommand(
            () => _viewNavigator.ShowUcpConnectionChat(
                new UcpConnectionChatParameters(UcpRegistrationScenario.ConnectFromShareLicense, true)),
            () => !IsConnected);

        // The hardware ID is read once here; its result code decides which portal page
        // ManageAccountInBrowser opens for the lifetime of this instance.
        var hardwareIdKeyRetrievalResult = hardwareIdProvider.GetHardwareId(out var currentHardwareId);

        Tracer.TraceInformation(
            $"Get hardware ID result is ${hardwareIdKeyRetrievalResult}. Device ID is '{currentHardwareId}'.");

        // On sOk the device details page for that ID is opened; on any other result the portal
        // main page is opened instead.
        Action showDeviceDetails = hardwareIdKeyRetrievalResult == ResultCode.sOk
            ? () => brinenoPortalRedirector.ShowDeviceDetails(currentHardwareId)
            : () => brinenoPortalRedirector.OpenMainPage(refererUrl);

        // Enabled only while registration is unconfirmed.
        ManageAccountInBrowser = new NavigateExternalCommand(showDeviceDetails, () => RegistrationUnconfirmed);

        // The predicates of the get and update commands never hold together: NotRequested enables
        // only the first, while Loaded, Expired and LoadFailure enable only the second; Loading
        // enables neither.
        GetLicenseTokenCommand = new ObservableCommand(() => _licenseTokenProvider.DownloadLicenseToken(),
            () => LicenseTokenState == LicenseTokenState.NotRequested);

        UpdateLicenseTokenCommand = new ObservableCommand(() => _licenseTokenProvider.DownloadLicenseToken(),
            () => LoadLicenseTokenResultExists);

        // Copies the current link to the clipboard and is enabled only while the token state is
        // Loaded.
        CopyLinkCommand = new ObservableCommand(() => Clipboard.SetText(ShareLicenseViaTokenLink),
            () => LicenseTokenState == LicenseTokenState.Loaded);

        // Opens a help topic by its identifier.
        OpenQrCodeKbArticleCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic("226148"));
    }

    public InteractionRequest<AskForAuthorizationDialogObject> AskForAuthorizationInteractionRequest { get; }

    /// <summary>
    /// Handlers are attached before UpdatePage, so a change that fires after the snapshot is read
    /// still reaches the page.
    /// </summary>
    public void Activate()
    {
        _licenseTokenProvider.OnShareLicenseTokenInfoChanged += UpdateTokenState;
        _qrCodeRetriever.StateChanged += OnQrCodeStateChanged;
        _activeLicenseStateProvider.LicenseStateChanged += OnActiveLicenseStateChanged;
        _ucpService.ConnectionStatusChanged += OnUcpStatusChanged;
        _ucpService.RegistrationConfirmationStateChanged += OnRegistrationConfirmationStateChanged;

        UpdatePage();
    }

    /// <summary>
    /// Activate and Deactivate must be paired: each Activate adds one more subscription of every
    /// handler, and only Deactivate removes them.
    /// </summary>
    public void Deactivate()
    {
        _licenseTokenProvider.OnShareLicenseTokenInfoChanged -= UpdateTokenState;
        _qrCodeRetriever.StateChanged -= OnQrCodeStateChanged;
        _activeLicenseStateProvider.LicenseStateChanged -= OnActiveLicenseStateChanged;
        _ucpService.ConnectionStatusChanged -= OnUcpStatusChanged;
        _ucpService.RegistrationConfirmationStateChanged -= OnRegistrationConfirmationStateChanged;
    }

    /// <summary>
    /// An unregistered user is asked to authorize, except for the two excluded product types; the
    /// dialog is raised at Background priority through InUiAsync, so it waits behind
    /// higher-priority dispatcher work.
    /// </summary>
    public void OnNavigatedTo(NavigationContext context)
    {
        if (IsRegistered == false && _isZennonix == false)
        {
            var dialogViewModel = new AskForAuthorizationDialogObject(_viewNavigator);
            InUiAsync(() => AskForAuthorizationInteractionRequest.Raise(dialogViewModel),
                DispatcherPriority.Background);
        }
    }

    /// <summary>
    /// The same instance is reused for every navigation request to this page.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext) => true;

    public void OnNavigatedFrom(NavigationContext context)
    {
        // Releasing the scenario means the next GetShareLink call creates a fresh one.
        _purchaseScenarioHolder.ReleaseScenario();
        _qrCodeRetriever.Cancel();
        _licenseTokenProvider.CancelDownloadingLicenseToken();
    }

    /// <summary>
    /// The token link island needs the feature flag, the product feature and an account that is not
    /// a sub-account.
    /// </summary>
    public bool ShowShareLicenseViaTokenLinkIsland => HasShareLicenseByTokenFeatureFlag && !IsSubAccount;

    public bool HasShareLicenseByTokenFeatureFlag => _featureFlagsProvider.HasShareLicenseByToken &&
                                                     _productFeaturesProvider.IsFeatureAvailable(
                                                         FeatureId.ShareProtectionLink);

    public ICommand OpenUcpConnectionChat { get; }

    public ICommand ManageAccountInBrowser { get; }

    public ICommand GetLicenseTokenCommand { get; }

    public ICommand UpdateLicenseTokenCommand { get; }

    public ICommand CopyLinkCommand { get; }

    public LicenseTokenState LicenseTokenState
    {
        get => _licenseTokenState;
        // The callback re-raises the properties computed from this state so bindings and command
        // predicates see the new value.
        private set => SetProperty(ref _licenseTokenState, value, (_, newValue) =>
        {
            _tracer.TraceInformation($"The new token link state: {newValue}");
            RaisePropertyChanged(nameof(LoadLicenseTokenResultExists));
            RaisePropertyChanged(nameof(LicenseTokenIsLoading));
            RaisePropertyChanged(nameof(LicenseTokenIsLoaded));
        });
    }

    public string ShareLicenseViaTokenLink
    {
        get => _shareLicenseViaTokenLink;
        // Only a non-empty new link sends purchase statistics and the show-link event; clearing
        // the link sends nothing.
        private set => SetProperty(ref _shareLicenseViaTokenLink, value, (_, newValue) =>
            {
                _tracer.TraceInformation(
                    $"The new token link: {(string.IsNullOrEmpty(newValue) ? "<empty>" : "<set>")}");
                if (string.IsNullOrEmpty(newValue) == false)
                {
                    _purchaseStatisticsSender.SendStatistics(_purchaseScenarioHolder.CurrentScenario
                        .GenerateStatistics());
                    SendShowLinkStatistics();
                }
            });
    }

    public QrCodeState QrCodeState
    {
        get => _qrCodeState;
        // The setter only traces; callers such as OnQrCodeStateChanged and UpdatePage raise the
        // dependent properties themselves.
        private set => SetProperty(ref _qrCodeState, value, (_, newValue) =>
        {
            _tracer.TraceInformation($"The new QR code state: {newValue}");
        });
    }

    /// <summary>
    /// Read live from the retriever, so the view sees a new matrix only when this property is
    /// raised.
    /// </summary>
    public QrCodeMatrix QrCode => _qrCodeRetriever.QrCode;

    public bool IsCodeAvailable => QrCodeState == QrCodeState.Loaded || QrCodeState == QrCodeState.Static;

    /// <summary>
    /// For example, Loaded and Loading give true, while Static gives false.
    /// </summary>
    public bool CanRefreshCode => QrCodeState.NotIn(
        QrCodeState.NotAvailable,
        QrCodeState.Static,
        QrCodeState.NotRequested);

    /// <summary>
    /// These read their services on each access and are not cached, so the view updates only when
    /// the event handlers below raise them.
    /// </summary>
    public bool IsConnected => _ucpInfo.IsConnected();

    public bool RegistrationUnconfirmed => _ucpInfo.RegistrationIsUnconfirmed();

    public bool IsRegistered => _ucpService.IsRegistered;

    public bool AccountIsRegisteredAndConfirmed => IsRegistered && _ucpInfo.RegistrationIsConfirmed();

    /// <summary>
    /// The disclaimer appears only in a GDPR region while connected.
    /// </summary>
    public bool IsNeedToShowDisclaimer => _isGdpr && IsConnected;

    public bool LicenseTokenIsLoading => LicenseTokenState == LicenseTokenState.Loading;

    public bool LicenseTokenIsLoaded => LicenseTokenState == LicenseTokenState.Loaded;

    public bool IsAbLicense => _activeLicenseStateProvider.IsAccountBased;

    /// <summary>
    /// A maximum of zero or less hides the device count even for a connected account-based license.
    /// </summary>
    public bool IsDevicesCountInfoAvailable =>
        IsConnected && IsAbLicense && _activeLicenseStateProvider.MaximumNumberOfDevices > 0;

    /// <summary>
    /// For example, a maximum of 5 devices with 3 in use gives 2; when the count info is
    /// unavailable the result is 0.
    /// </summary>
    public uint AvailableDeviceCount => IsDevicesCountInfoAvailable
        ? (uint)_activeLicenseStateProvider.MaximumNumberOfDevices -
          _activeLicenseStateProvider.CurrentNumberOfDevices
        : 0;

    public bool LoadLicenseTokenResultExists => LicenseTokenState.In(
        LicenseTokenState.Loaded,
        LicenseTokenState.Expired,
        LicenseTokenState.LoadFailure);

    public ICommand UpdateCodeCommand { get; }

    public ICommand GetCodeCommand { get; }

    public ICommand GoToMyAccountCommand { get; }

    public ICommand OpenQrCodeKbArticleCommand { get; }

    public ICommand GoToDownloadsCommand { get; }

    /// <summary>
    /// The retriever is asked to refresh its state before it is copied; the static QR code
    /// statistic is sent only from here, not from state change events.
    /// </summary>
    private void UpdatePage()
    {
        _qrCodeRetriever.UpdateState();
        QrCodeState = _qrCodeRetriever.State;

        _tracer.TraceInformation($"The initial qr code state is {QrCodeState}.");
        TrySendQrCodeStaticShownStatistics();

        UpdateTokenState(_licenseTokenProvider.ShareLicenseTokenInfo);

        RaisePropertyChanged(nameof(IsConnected));
        RaisePropertyChanged(nameof(IsRegistered));
        RaisePropertyChanged(nameof(RegistrationUnconfirmed));
        RaisePropertyChanged(nameof(AccountIsRegisteredAndConfirmed));
        RaisePropertyChanged(nameof(IsAbLicense));
        RaisePropertyChanged(nameof(IsDevicesCountInfoAvailable));
        RaisePropertyChanged(nameof(AvailableDeviceCount));
        RaisePropertyChanged(nameof(QrCode));
        RaisePropertyChanged(nameof(IsCodeAvailable));
        RaisePropertyChanged(nameof(CanRefreshCode));
        RaisePropertyChanged(nameof(IsNeedToShowDisclaimer));
        RaisePropertyChanged(nameof(LicenseTokenIsLoading));
        RaisePropertyChanged(nameof(LicenseTokenIsLoaded));
        RaisePropertyChanged(nameof(ShowShareLicenseViaTokenLinkIsland));
    }

    /// <summary>
    /// The work runs through InUiAsync, so the properties change in that callback rather than
    /// inline.
    /// </summary>
    private void UpdateTokenState(ShareLicenseTokenInfo info)
    {
        InUiAsync(() =>
        {
            _tracer.TraceInformation(
                $"License token info has changed. New state='{info.State}', token='{(string.IsNullOrWhiteSpace(info.Token) ? "<empty>" : "<set>")}'.");

            // The provider's state is shown only for a registered and confirmed account; for
            // example, a Loaded token on an unconfirmed account is shown as NotRequested, which
            // enables GetLicenseTokenCommand again.
            LicenseTokenState = AccountIsRegisteredAndConfirmed ? info.State : LicenseTokenState.NotRequested;
            // The link is rebuilt even when the state was forced to NotRequested; a blank or
            // whitespace token clears it.
            ShareLicenseViaTokenLink = string.IsNullOrWhiteSpace(info.Token) ? string.Empty : GetShareLink(info.Token);
        });
    }

    /// <summary>
    /// Creates a purchase scenario on first use and reuses it until OnNavigatedFrom releases it, so
    /// all links built in one visit carry the same tracking ID.
    /// </summary>
    private string GetShareLink(string licenseToken)
    {
        if (_purchaseScenarioHolder.CurrentScenario.IsEmpty)
        {
            _purchaseScenarioHolder
                .CreateScenario("Profile.ShareProtection.ShowLink")
                .InitializeCustomTracking();
        }

        return _productUrlProvider.ShareLink(
            licenseToken,
            _actionNameForLink,
            _purchaseScenarioHolder.CurrentScenario.CustomTrackingId);
    }

    /// <summary>
    /// Loading is set at once so UpdateCodeCommand disables before the retriever reports; the real
    /// outcome arrives through OnQrCodeStateChanged.
    /// </summary>
    private void GetQrCode()
    {
        QrCodeState = QrCodeState.Loading;
        _qrCodeRetriever.RefreshQrCode(_actionNameForLink);
    }

    /// <summary>
    /// A statistic is sent each time this handler receives the Loaded state.
    /// </summary>
    private void OnQrCodeStateChanged(QrCodeState state)
    {
        _tracer.TraceInformation($"QR-code state changed from {QrCodeState} to {state}");
        QrCodeState = state;

        TrySendQrCodeShownStatistics();

        RaisePropertyChanged(nameof(QrCode));
        RaisePropertyChanged(nameof(IsCodeAvailable));
        RaisePropertyChanged(nameof(CanRefreshCode));
    }

    /// <summary>
    /// The license kind, device limits and sub-account flag all feed these properties.
    /// </summary>
    private void OnActiveLicenseStateChanged(object sender, EventArgs e)
    {
        RaisePropertyChanged(nameof(IsAbLicense));
        RaisePropertyChanged(nameof(IsDevicesCountInfoAvailable));
        RaisePropertyChanged(nameof(AvailableDeviceCount));
        RaisePropertyChanged(nameof(ShowShareLicenseViaTokenLinkIsland));
    }

    /// <summary>
    /// Registration and the device count both depend on the connection, so they are re-raised with
    /// it.
    /// </summary>
    private void OnUcpStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> eventArgs)
    {
        RaisePropertyChanged(nameof(IsConnected));
        RaisePropertyChanged(nameof(IsNeedToShowDisclaimer));
        RaisePropertyChanged(nameof(IsDevicesCountInfoAvailable));
        RaisePropertyChanged(nameof(AvailableDeviceCount));
        RaisePropertyChanged(nameof(IsRegistered));
        RaisePropertyChanged(nameof(AccountIsRegisteredAndConfirmed));
    }

    /// <summary>
    /// The token state depends on AccountIsRegisteredAndConfirmed, so it is recomputed from the
    /// provider's latest info after confirmation changes.
    /// </summary>
    private void OnRegistrationConfirmationStateChanged(
        object sender,
        DataEventArgs<RegistrationConfirmationState> eventArgs)
    {
        RaisePropertyChanged(nameof(RegistrationUnconfirmed));
        RaisePropertyChanged(nameof(AccountIsRegisteredAndConfirmed));

        UpdateTokenState(_licenseTokenProvider.ShareLicenseTokenInfo);
    }

    /// <summary>
    /// The technical ID tags the event with the Loaded token state.
    /// </summary>
    private void SendShowLinkStatistics()
    {
        var uiEvent = _uiEventFactory.CreateWindowShownEvent(
            this,
            EventAction.FunctionalEvent3,
            EventGroup.ProtectionSharing,
            UiStatisticsFeature.Undefined,
            techId => techId.AppendEnum(LicenseTokenState.Loaded));

        _uiEventSender.Send(uiEvent);
    }

    /// <summary>
    /// The early return skips any state other than Static; the event is tagged with the Static
    /// state.
    /// </summary>
    private void TrySendQrCodeStaticShownStatistics()
    {
        if (QrCodeState is not QrCodeState.Static)
        {
            _tracer.TraceInformation(
                $"The Qr code is not {QrCodeState.Static}. No need to send FUS.");
            return;
        }

        var uiEvent = _uiEventFactory.CreateWindowShownEvent(
            this,
            EventAction.FunctionalEvent3,
            EventGroup.ProtectionSharing,
            UiStatisticsFeature.Undefined,
            techId => techId.AppendEnum(QrCodeState.Static));

        _uiEventSender.Send(uiEvent);
    }

    /// <summary>
    /// The early return skips any state other than Loaded; the event is tagged with the Loaded
    /// state.
    /// </summary>
    private void TrySendQrCodeShownStatistics()
    {
        if (QrCodeState is not QrCodeState.Loaded)
        {
            _tracer.TraceInformation(
                $"The Qr code is not {QrCodeState.Loaded}. No need to send FUS.");
            return;
        }

        var uiEvent = _uiEventFactory.CreateWindowShownEvent(
            this,
            EventAction.FunctionalEvent3,
            EventGroup.ProtectionSharing,
            UiStatisticsFeature.Undefined,
            techId => techId.AppendEnum(QrCodeState.Loaded));

        _uiEventSender.Send(uiEvent);
    }


    /// <summary>
    /// A sub-account never sees the token link island.
    /// </summary>
    private bool IsSubAccount => _activeLicenseStateProvider.IsSubAccount;


    /// <summary>
    /// Static and shared by all instances; the state and statistics traces in this class write to
    /// it.
    /// </summary>
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("BrinenoPortal");
}
