using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using LocationInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.LocationInfo;
using VpnProtocol = NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

/// <summary>
/// A page of the region list: the locations its subclass names, one row each, the selected region
/// marked, connecting (or reconnecting) to a row's region and the regions promo for a row the
/// licence does not cover. The rows are rebuilt whenever the connection or the region list changes,
/// since each row knows at creation whether it is the connected one.
/// </summary>
public abstract class BaseRegionSelectionViewModel : BaseRegionSelectionPageViewModel
{
    protected readonly LocationsInfoProvider _locationsInfoProvider;
    protected readonly RegionSelectionService _regionSelectionService;
    protected readonly RegionPagesService _regionPageService;
    protected readonly FavoriteLocationsService _favoriteLocationsService;
    protected readonly KsdeUiEventFactory _uiEventFactory;
    protected readonly IUiEventSender _uiEventSender;

    private readonly VpnClientSettingsManager _settingsManager;
    private readonly ViewLauncher _viewLauncher;
    private readonly IVpnConnectionController _controller;
    private readonly VpnConnectionEventsSubscription _connectionEventsSubscription;
    private readonly VpnUsageStatisticsSink _vpnUsageStatistics;
    private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;

    private List<RegionViewModel> _regions = new();
    private ConnectionInfo _connectionInfo;

    protected BaseRegionSelectionViewModel(
        VpnClientSettingsManager settingsManager,
        SellingButtonsVisibilityService sellingButtonsVisibilityService,
        LocationsInfoProvider locationsInfoProvider,
        RegionSelectionService regionSelectionService,
        RegionPagesService regionPageService,
        ViewLauncher viewLauncher,
        LicenseStateService licenseStateService,
        IVpnConnectionController controller,
        VpnConnectionEventsSubscription connectionEventsSubscription,
        LicenseCommandFactory licenseCommandFactory,
        VpnUsageStatisticsSink vpnUsageStatistics,
        UcpService ucpService,
        KsdeUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        FavoriteLocationsService favoriteLocationsService,
        UiLocationInfoFactory uiLocationInfoFactory,
        VpnStatementProviderWrapper vpnStatementProviderWrapper)
        : base(sellingButtonsVisibilityService, licenseStateService, licenseCommandFactory, ucpService)
    {
        Guard.ArgumentIsNotNull(uiLocationInfoFactory);

        _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        _locationsInfoProvider = Guard.EnsureArgumentIsNotNull(locationsInfoProvider);
        _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService);
        _regionPageService = Guard.EnsureArgumentIsNotNull(regionPageService);
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _controller = Guard.EnsureArgumentIsNotNull(controller);
        _connectionEventsSubscription = Guard.EnsureArgumentIsNotNull(connectionEventsSubscription);
        _vpnUsageStatistics = Guard.EnsureArgumentIsNotNull(vpnUsageStatistics);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        _favoriteLocationsService = Guard.EnsureArgumentIsNotNull(favoriteLocationsService);
        _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper);
    }

    /// <summary>
    /// The rows the page shows (those IsFilteredByUnavailable keeps), in the order GetRegions lists them.
    /// </summary>
    public IEnumerable<RegionViewModel> Regions => _regions.Where(region => !IsFilteredByUnavailable(region));

    public BulkObservableCollection<RegionViewModel> RegionsToDisplay { get; } = new();

    public virtual int RegionsCount => _regions.Count;

    public bool IsConnected => _connectionInfo?.State == ConnectionState.Connected;

    /// <summary>
    /// The location of the live connection, as the controller reports it.
    /// </summary>
    public string ConnectionRegion => _connectionInfo?.Location ?? string.Empty;

    public VpnProtocol VpnProtocolSettings => _settingsManager.Settings.VpnProtocol;

    public override void OnNavigatedTo(NavigationContext context)
    {
        base.OnNavigatedTo(context);
        _connectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
        _locationsInfoProvider.RegionListChanged += OnRegionListChanged;

        _connectionInfo = _controller.GetConnectionInfo();
        PopulateRegions();
        OnLoad();
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
        _connectionEventsSubscription.OnConnectionStateChangedEvent -= OnConnectionStateChanged;
        _locationsInfoProvider.RegionListChanged -= OnRegionListChanged;
        base.OnNavigatedFrom(context);
    }

    protected abstract IEnumerable<UiLocationInfo> GetRegions();

    /// <summary>
    /// Runs each time the page is shown, after its rows are built.
    /// </summary>
    protected virtual void OnLoad()
    {
    }

    protected virtual void PopulateRegions()
    {
        var vpnProvider = GetVpnProviderByAcceptedStatement();
        _regions = GetRegions().Select(location => CreateRegionViewModel(location, vpnProvider)).ToList();
        RegionsToDisplay.Reset(Regions);
        SetSelectedRegion(_regionSelectionService.SelectedRegion);

        RaisePropertyChanged(nameof(Regions));
        RaisePropertyChanged(nameof(RegionsToDisplay));
        RaisePropertyChanged(nameof(RegionsCount));
    }

    protected virtual void SetSelectedRegion(UiLocationInfo selectedRegion)
    {
        var region = Regions.FirstOrDefault(r => r.UiRegion.Equals(selectedRegion));
        if (region is not null)
        {
            region.IsSelected = true;
        }
    }

    /// <summary>
    /// A row's region the licence does not cover (a paid-only location in limited mode) is not
    /// available; the row then offers the regions promo.
    /// </summary>
    protected virtual RegionViewModel CreateRegionViewModel(UiLocationInfo locationInfo, string vpnProvider)
    {
        return new RegionViewModel(locationInfo, !IsLimited || !locationInfo.LocationInfo.OnlyPaidMode, IsLimited,
            IsConnectedToRegion(locationInfo.LocationInfo, locationInfo.ProxyLocationInfo), vpnProvider, _uiEventFactory, _uiEventSender,
            this, _regionPageService,
            ShowRegionsPromo,
            ConnectToRegion,
            ReconnectWithRegion,
            _favoriteLocationsService.RevertLocationFavoriteAttribute,
            GetLocationRestrictionState);
    }

    protected virtual LocationRestrictionState GetLocationRestrictionState(UiLocationInfo location)
    {
        return location.UnavailableState == RegionUnavailableState.Available
            ? LocationRestrictionState.NotRestricted
            : LocationRestrictionState.Unavailable;
    }

    protected virtual void RefreshRegionsRestrictionState()
    {
        RegionsToDisplay.Reset(Regions);
        RaisePropertyChanged(nameof(RegionsToDisplay));
    }

    protected virtual bool IsFilteredByUnavailable(RegionViewModel region)
    {
        return region.RestrictionState == LocationRestrictionState.Unavailable;
    }

    /// <summary>
    /// Makes the region the selected one and connects to it; a connection to another location is
    /// closed first. The main window then shows the dashboard.
    /// </summary>
    protected virtual void ConnectToRegion(UiLocationInfo region)
    {
        ConnectToRegion(region, ReconnectCondition.LocationDiffer);
    }

    /// <summary>
    /// As ConnectToRegion, but the live connection is closed and made again even to the same location.
    /// </summary>
    protected void ReconnectWithRegion(UiLocationInfo region)
    {
        ConnectToRegion(region, ReconnectCondition.Force);
    }

    protected void ShowRegionsPromo()
    {
        _viewLauncher.ShowTutorial(HighlightedPremiumFeature.Regions);
    }

    /// <summary>
    /// Makes the region the selected one without connecting; the main window then shows the dashboard.
    /// </summary>
    internal void SelectRegion(UiLocationInfo region)
    {
        Tracer.TraceInformation($"Region selected: {region}");
        _regionSelectionService.SelectedRegion = region;
        _vpnUsageStatistics.SelectedRegionChanged(region.LocationInfo.Location);
        _viewLauncher.ShowMainWindow();
    }

    protected bool IsConnectedToRegion(LocationInfo location, Option<LocationInfo> proxyLocation)
    {
        if (!IsConnected)
        {
            return false;
        }

        // The default (optimal) row stands for whichever location the optimal connection went to.
        var isSameLocation = location.Location == RegionCategoryProvider.DefaultRegion
            ? _connectionInfo.IsOptimalLocation
            : string.Equals(location.Location, _connectionInfo.Location, StringComparison.OrdinalIgnoreCase);

        return isSameLocation && string.Equals(
            proxyLocation.Lift(o => o.Location).UnwrapOrCreate(() => "NULL"),
            _connectionInfo.ProxyLocation.UnwrapOrCreate(() => "NULL"),
            StringComparison.OrdinalIgnoreCase);
    }

    protected string GetVpnProviderByAcceptedStatement() =>
        _vpnStatementProviderWrapper.VpnProviderFromAcceptedStatement.ToStatisticsPresentation();

    private void ConnectToRegion(UiLocationInfo region, ReconnectCondition reconnectCondition)
    {
        Tracer.TraceInformation($"Connect to region: {region}, reconnect condition: {reconnectCondition}");
        _regionSelectionService.SelectedRegion = region;
        _vpnUsageStatistics.SelectedRegionChanged(region.LocationInfo.Location);
        _controller.Connect(region, reconnectCondition);
        _viewLauncher.ShowMainWindow();
    }

    private void OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo)
    {
        Executers.InUiAsync(() =>
        {
            _connectionInfo = connectionInfo;
            PopulateRegions();
            RefreshRegionsRestrictionState();
        });
    }

    private void OnRegionListChanged()
    {
        Executers.InUiAsync(PopulateRegions);
    }
}
