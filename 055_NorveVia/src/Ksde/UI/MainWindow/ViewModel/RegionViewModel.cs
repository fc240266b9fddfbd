/*
 * Holds one row of the region list, built around a single UiLocationInfo. The localized name and
 * the proxy (entry) location data are computed once in the constructor. The three commands pass
 * their work to the owner view model or to delegates given by the caller. The restriction state is
 * not stored: it is fetched through a delegate each time it is read. The class also fills in the
 * statistics event for TryConnectCommand clicks, using optimal-VPN data or double-VPN data
 * depending on the page the region service reports for this region.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Ksde.Converters;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using CategoryStatus = NorveVia.UI.Core.Visuals.Ksde.Services.RegionCategory;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics]
    public class RegionViewModel
        : VpnRegionViewModel
        , IUiEventModifierForCommandClick
    {
        private bool _isSelected;
        private readonly string _vpnProvider;
        /// <summary>
        /// This is called on every read of RestrictionState and IsRestricted, so the result is only
        /// as fresh as the last read.
        /// </summary>
        private readonly Func<UiLocationInfo, LocationRestrictionState> _getLocationRestrictionState;
        /// <summary>
        /// The owner receives SelectRegion calls and is also passed to the favourite statistics
        /// event.
        /// </summary>
        private readonly BaseRegionSelectionViewModel _owner;
        private readonly RegionPagesService _regionPageService;

        /// <summary>
        /// A row the licence does not cover offers the regions promo; a restricted row does nothing.
        /// Selecting makes the region the selected one; connecting connects to it, or reconnects when
        /// this row is the connected region; the favourite toggle is reported as a revert event.
        /// </summary>
        public RegionViewModel(UiLocationInfo region,
            bool isAvailable,
            bool isLimitedMode,
            bool isConnected,
            string vpnProvider,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            BaseRegionSelectionViewModel owner,
            RegionPagesService regionPageService,
            Action showRegionsPromoAction,
            Action<UiLocationInfo> connectToRegion,
            Action<UiLocationInfo> reconnectWithRegion,
            Action<UiLocationInfo> favoriteRevertAction,
            Func<UiLocationInfo, LocationRestrictionState> getLocationRestrictionState)
            : base(Guard.EnsureArgumentIsNotNull(region).LocationInfo.Location, isAvailable, isLimitedMode)
        {
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(showRegionsPromoAction);
            Guard.ArgumentIsNotNull(connectToRegion);
            Guard.ArgumentIsNotNull(reconnectWithRegion);
            Guard.ArgumentIsNotNull(favoriteRevertAction);

            UiRegion = region;
            // IsConnected is get-only, so whether TryConnectCommand reconnects or connects is
            // fixed for the life of this instance.
            IsConnected = isConnected;
            _vpnProvider = vpnProvider;
            _owner = Guard.EnsureArgumentIsNotNull(owner);
            _regionPageService = Guard.EnsureArgumentIsNotNull(regionPageService);
            _getLocationRestrictionState = Guard.EnsureArgumentIsNotNull(getLocationRestrictionState);

            // The converter is called directly rather than through a binding, so the name is
            // computed once from the presentation and the base class's RegionCategory and does not
            // update later.
            LocalizedRegion = new RegionNameConverter { Scope = "MainWindow", Prefix = "country_" }
                .Convert(new object[] { region.LocationUiPresentation, RegionCategory });
            // HasProxyLocation is true only when the optional ProxyLocationInfo holds a value;
            // ProxyLocation is taken from the region's unwrapped form either way.
            HasProxyLocation = region.ProxyLocationInfo.HasValue;
            ProxyLocation = region.UnwrapedProxyLocation;
            ProxyLocationCategory = MultihopLocationsInfoProvider.CalculateProxyLocationCategory(region);

            TrySelectCommand = new DelegateCommand(() =>
            {
                // Availability is checked before restriction, so a row the licence does not cover
                // shows the promo even when it is also restricted.
                if (!IsAvailable) showRegionsPromoAction();
                else if (!IsRestricted) _owner.SelectRegion(UiRegion);
            });
            TryConnectCommand = new DelegateCommand(() =>
            {
                if (!IsAvailable) showRegionsPromoAction();
                else if (!IsRestricted) (IsConnected ? reconnectWithRegion : connectToRegion)(UiRegion);
            });
            TryFavoriteCommand = new DelegateCommand(() =>
            {
                // The order matters: the revert action runs first, then the view is told to
                // re-read IsFavorite, and only then is IsFavorite read to pick the event. The
                // event therefore reports the state the action left behind, for example a row that
                // has just become a favourite sends SelectFavoriteLocation.
                favoriteRevertAction(UiRegion);
                RaisePropertyChanged(nameof(IsFavorite));
                var action = IsFavorite ? EventAction.SelectFavoriteLocation : EventAction.DeselectFavoriteLocation;
                uiEventSender.Send(uiEventFactory.CreateFavoriteRevertEvent(UiRegion, _vpnProvider, _owner, this, action));
            });
        }

        public UiLocationInfo UiRegion { get; }

        public ConnectionPurpose Purpose => UiRegion.Purpose;

        public string LocalizedRegion { get; }

        public string ProxyLocation { get; }
        public CategoryStatus ProxyLocationCategory { get; }
        public bool HasProxyLocation { get; }

        /// <summary>
        /// Each read calls the restriction delegate and is never cached.
        /// </summary>
        public LocationRestrictionState RestrictionState => _getLocationRestrictionState(UiRegion);

        public bool IsRestricted => RestrictionState != LocationRestrictionState.NotRestricted;

        /// <summary>
        /// Call this when the restriction rules change. Both names are raised because IsRestricted
        /// is derived from RestrictionState and would otherwise keep showing the old value.
        /// </summary>
        public void RefreshRestrictionState()
        {
            RaisePropertyChanged(nameof(RestrictionState));
            RaisePropertyChanged(nameof(IsRestricted));
        }

        public ICommand TrySelectCommand { get; }

        [UiEventStatisticsCommand(StatisticsFeature = UiStatisticsFeature.VPNConnection)]
        [UiEventEnumProperty(nameof(PageType))]
        public ICommand TryConnectCommand { get; }

        public ICommand TryFavoriteCommand { get; }

        /// <summary>
        /// Each read asks the region page service again, so the value used in statistics matches
        /// the service's answer at click time.
        /// </summary>
        public RegionServicePage PageType => _regionPageService.GetRegionPanelDueToSelectedRegion(UiRegion);

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // There is no equality check, so the change notification is raised even when the
                // value is the same.
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsConnected { get; }

        public bool IsFavorite => UiRegion.IsFavorite;

        public virtual bool CanBeFavorite => UiRegion.CanBeFavorite;

        /// <summary>
        /// This runs for command clicks on this row. It returns at once for any command other than
        /// TryConnectCommand, which leaves the select and favourite events unchanged.
        /// </summary>
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            if (command.Command != TryConnectCommand)
            {
                return;
            }

            // For example, a Gaming page takes the optimal branch with group ServiceVpn. Any page
            // outside the five listed in IsOptimalCategory takes the double-VPN branch with group
            // ServiceDoubleVpn.
            if (IsOptimalCategory(PageType))
            {
                FillConnectToOptimalCategoryActionBuilder(builder);
            }
            else
            {
                FillConnectToDoubleVpnCategoryActionBuilder(builder);
            }
        }

        private bool IsOptimalCategory(RegionServicePage page)
        {
            // Exactly five pages count as optimal. Every other value, including ones added to the
            // enum later, falls to false.
            return page switch
            {
                RegionServicePage.Generic or RegionServicePage.Cinema or RegionServicePage.Download or RegionServicePage.Gaming or RegionServicePage.HighlyAccessible => true,
                _ => false,
            };
        }

        private void FillConnectToOptimalCategoryActionBuilder(UiEventBuilder builder)
        {
            // The category is sent as the text of the region's Purpose enum value, not as a
            // localized name.
            builder
                .SetGroup(EventGroup.ServiceVpn)
                .SetAction(EventAction.Connected)
                .SetData(new OptimalVpnStatisticsData
                {
                    Location = UiRegion.LocationInfo.Location,
                    Category = UiRegion.Purpose.ToString(),
                    VpnProvider = _vpnProvider,
                })
                .SetFeature(UiStatisticsFeature.VPNConnection);
        }

        private void FillConnectToDoubleVpnCategoryActionBuilder(UiEventBuilder builder)
        {
            builder
                .SetGroup(EventGroup.ServiceDoubleVpn)
                .SetAction(EventAction.Connected)
                .SetData(new DoubleVpnStatisticsData
                {
                    EnterLocation = UiRegion.ProxyLocationInfo.Lift(o => o.Location).UnwrapOrCreate(() => string.Empty),
                    ExitLocation = UiRegion.LocationInfo.Location,
                    VpnProvider = _vpnProvider,
                })
                .SetFeature(UiStatisticsFeature.VPNConnection);
        }
    }
}
