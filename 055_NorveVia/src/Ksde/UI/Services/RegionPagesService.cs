using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Region list pages: the panels the region selection shows as tabs, with their region counts,
    /// and the page a region belongs to by its connection purpose.
    /// </summary>
    public sealed class RegionPagesService
    {
        private readonly LocationsInfoProvider _locationsInfoProvider;
        private readonly MultihopLocationsInfoProvider _multihopLocationsInfoProvider;
        private readonly FavoriteLocationsService _favoriteLocationsService;
        private readonly RegionSelectionService _regionSelectionService;

        public RegionPagesService(
            LocationsInfoProvider locationsInfoProvider,
            MultihopLocationsInfoProvider multihopLocationsInfoProvider,
            FavoriteLocationsService favoriteLocationsService,
            RegionSelectionService regionSelectionService)
        {
            _locationsInfoProvider = Guard.EnsureArgumentIsNotNull(locationsInfoProvider);
            _multihopLocationsInfoProvider = Guard.EnsureArgumentIsNotNull(multihopLocationsInfoProvider);
            _favoriteLocationsService = Guard.EnsureArgumentIsNotNull(favoriteLocationsService);
            _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService);

            RegionPanelNavigations = GetVisiblePanels();

            _locationsInfoProvider.RegionListChanged += OnRegionListChanged;
            _multihopLocationsInfoProvider.OutLocationsListChanged += OnRegionListChanged;
        }

        public event Action RegionPanelsListChanged = delegate { };

        public ObservableCollection<RegionPanelInfo> RegionPanelNavigations { get; private set; }

        /// <summary>
        /// The page of the given region, or of the selected region when none is given.
        /// </summary>
        public RegionServicePage GetRegionPanelDueToSelectedRegion(UiLocationInfo region = null)
        {
            var purpose = (region ?? _regionSelectionService.SelectedRegion)?.Purpose;
            if (purpose is null || purpose.Id == ConnectionPurpose.Generic.Id)
            {
                return RegionServicePage.Generic;
            }

            if (purpose.Id == ConnectionPurpose.Gaming.Id)
            {
                return RegionServicePage.Gaming;
            }

            if (purpose.Id == ConnectionPurpose.Torrenting.Id)
            {
                return RegionServicePage.Download;
            }

            if (purpose.Id == ConnectionPurpose.HighlyAccessible.Id)
            {
                return RegionServicePage.HighlyAccessible;
            }

            return purpose.Id == ConnectionPurpose.DoubleVpn.Id ? RegionServicePage.Double : RegionServicePage.Cinema;
        }

        private void OnRegionListChanged()
        {
            RegionPanelNavigations = GetVisiblePanels();
            RegionPanelsListChanged();
        }

        /// <summary>
        /// The generic and favourites panels are always shown; the others only while they have regions.
        /// </summary>
        private ObservableCollection<RegionPanelInfo> GetVisiblePanels()
        {
            var panels = new[]
            {
                new RegionPanelInfo { PanelType = RegionServicePage.Generic, RegionCountGetter = () => _locationsInfoProvider.AllRegions.Count },
                new RegionPanelInfo { PanelType = RegionServicePage.Favorites, RegionCountGetter = () => _favoriteLocationsService.FavoriteLocations.Count },
                new RegionPanelInfo { PanelType = RegionServicePage.Cinema, RegionCountGetter = () => ConnectionPurpose.ForStreaming.Count(p => _locationsInfoProvider.OptimalLocations.ContainsKey(p.Id)) },
                new RegionPanelInfo { PanelType = RegionServicePage.Download, RegionCountGetter = () => _locationsInfoProvider.GetDownloadLocations().Count },
                new RegionPanelInfo { PanelType = RegionServicePage.Gaming, RegionCountGetter = () => _locationsInfoProvider.GetGamingLocations().Count },
                new RegionPanelInfo { PanelType = RegionServicePage.Double, RegionCountGetter = () => _multihopLocationsInfoProvider.OutLocations.Count },
                new RegionPanelInfo { PanelType = RegionServicePage.HighlyAccessible, RegionCountGetter = () => _locationsInfoProvider.HighlyAccessibleLocations.Count },
            };

            foreach (var panel in panels)
            {
                panel.IsVisible = panel.PanelType is RegionServicePage.Generic or RegionServicePage.Favorites || panel.RegionCount > 0;
            }

            return new ObservableCollection<RegionPanelInfo>(panels.Where(panel => panel.IsVisible));
        }
    }
}
