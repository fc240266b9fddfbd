/*
 * Dashboard view model that splits the visible tiles into a main row and an "other" group. Tiles
 * are built once by the tiles loader; Activate activates each tile, subscribes to its property
 * changes and builds both groups, and any later change to a tile's IsVisible rebuilds them.
 * Deactivate reverses this and tells the online services tile it was left. The main row holds one
 * extra tile when the VPN is installed.
 */
namespace NorveVia.Kes.UI.Dashboard.ViewModel
{
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Kes.UI.Dashboard.Service;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.UI.Ksn.ViewModel;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Common;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using NorveVia.Kes.UI.Services.StandaloneMode;
    using NorveVia.Kes.UI.Services.RaVpn;

    /// <summary>
    /// ViewModel for dashboard view.
    /// </summary>
    public sealed class DashboardViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Every tile from the loader, visible or not; the order here decides which tiles land in
        /// the main row.
        /// </summary>
        private readonly ICollection<DashboardTileViewModel> _allTiles;
        /// <summary>
        /// Size of the main row; one more slot is added when the VPN is installed.
        /// </summary>
        private const int MainTilesCount = 3;
        private readonly bool _isVpnAvailable;

        public DashboardViewModel(ShellNavigationController navigator, KesDashboardTilesLoader tilesLoader, OnlineServicesViewModel ksnTileViewModel, StandaloneModeProvider standaloneModeProvider, IRaVpnAvailabilityProvider raVpnAvailabilityProvider)
        {
            Guard.ArgumentIsNotNull(navigator, null, nameof(navigator));
            Guard.ArgumentIsNotNull(tilesLoader, null, nameof(tilesLoader));
            Guard.ArgumentIsNotNull(ksnTileViewModel, null, nameof(ksnTileViewModel));
            Guard.ArgumentIsNotNull(standaloneModeProvider, null, nameof(standaloneModeProvider));
            Guard.ArgumentIsNotNull(raVpnAvailabilityProvider, null, nameof(raVpnAvailabilityProvider));

            KsnTileViewModel = ksnTileViewModel;
            IsStandalone = standaloneModeProvider.IsStandalone;
            _isVpnAvailable = raVpnAvailabilityProvider.IsVpnInstalled;
            // Tiles are fetched only here, so the set of tiles is fixed for the life of this view
            // model; only their visibility changes.
            _allTiles = tilesLoader.GetTiles();
        }

        /// <summary>
        /// Null until the first Activate, because only UpdateTiles assigns these collections.
        /// </summary>
        public ObservableCollection<DashboardTileViewModel> MainTiles { get; private set; }

        public ObservableCollection<DashboardTileViewModel> OtherTiles { get; private set; }

        public OnlineServicesViewModel KsnTileViewModel { get; }

        public bool IsStandalone { get; }

        /// <summary>
        /// Tiles are activated before UpdateTiles so their IsVisible values are current when the
        /// groups are built.
        /// </summary>
        public void Activate()
        {
            foreach (var tile in _allTiles)
            {
                tile.Activate();
                tile.PropertyChanged += OnTilePropertyChanged;
            }

            UpdateTiles();
            // The online services view model gets its navigated-to call without a navigation
            // argument.
            KsnTileViewModel.OnNavigatedTo(null!);
        }

        /// <summary>
        /// Handlers are removed before each tile is deactivated, so visibility changes raised
        /// during deactivation do not rebuild the groups.
        /// </summary>
        public void Deactivate()
        {
            foreach (var tile in _allTiles)
            {
                tile.PropertyChanged -= OnTilePropertyChanged;
                tile.Deactivate();
            }

            KsnTileViewModel.OnNavigatedFrom(null!);
        }

        /// <summary>
        /// Only IsVisible affects grouping, so other property changes are ignored.
        /// </summary>
        private void OnTilePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DashboardTileViewModel.IsVisible))
            {
                UpdateTiles();
            }
        }

        /// <summary>
        /// Builds new collections each time instead of changing the old ones, so both property
        /// names are raised for bindings to pick them up. With six visible tiles and the VPN
        /// installed, the first four go to MainTiles and two to OtherTiles; without the VPN it is
        /// three and three.
        /// </summary>
        private void UpdateTiles()
        {
            var visibleTiles = _allTiles.Where(q => q.IsVisible).ToList();

            int countToSplit = _isVpnAvailable ? MainTilesCount + 1 : MainTilesCount;

            MainTiles = new ObservableCollection<DashboardTileViewModel>(visibleTiles.Take(countToSplit));
            OtherTiles = new ObservableCollection<DashboardTileViewModel>(visibleTiles.Skip(countToSplit));

            RaisePropertyChanged(nameof(MainTiles));
            RaisePropertyChanged(nameof(OtherTiles));
        }
    }
}
