/*
 * A region list entry for a favorite location. It passes every constructor argument unchanged to
 * RegionViewModel and differs only in reporting that it can always be a favorite.
 */
using System;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics]
    public class FavoriteRegionViewModel : RegionViewModel
    {
        public FavoriteRegionViewModel(UiLocationInfo region,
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
            : base(region, isAvailable, isLimitedMode, isConnected, vpnProvider, uiEventFactory, uiEventSender, owner, regionPageService, showRegionsPromoAction, connectToRegion, reconnectWithRegion, favoriteRevertAction, getLocationRestrictionState)
        {
        }

        /// <summary>
        /// Returns true unconditionally, whatever the region, availability or connection values
        /// passed in.
        /// </summary>
        public override bool CanBeFavorite => true;
    }
}
