namespace NorveVia.Kes.UI.Dashboard.Service
{
    using System.Collections.Generic;
    using NorveVia.Kes.UI.Dashboard.ViewModel;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.UI.Shell.Services;

    public sealed partial class KesDashboardTilesLoader
    {
        private readonly IViewNavigator _kesNavigator;

        /// <summary>
        /// One tile per dashboard destination, each over the feature of that destination, in the
        /// order the dashboard fills its rows: the first three visible tiles form the main row, and
        /// the VPN tile, fourth, joins it when the VPN is installed. A tile whose feature is not
        /// visible stays in the list and is left out by the dashboard.
        /// </summary>
        public ICollection<DashboardTileViewModel> GetTiles()
        {
            return new List<DashboardTileViewModel>
            {
                CreateDashboardTile(FeatureId.KesProductState, OpenOverallSafety),
                CreateDashboardTile(FeatureId.FileAntiVirus, OpenFileAntiVirus),
                CreateDashboardTile(FeatureId.Quarantine, OpenQuarantine),
                CreateRaVpnDashboardTile(FeatureId.RaVpnProtection, _kesNavigator.ShowRaVpnSettings),
                CreateDashboardTile(FeatureId.KesTechnologies, OpenPlatform),
                CreateDashboardTile(FeatureId.KesApplicationMonitor, OpenKsMonitor),
                CreateDashboardTile(FeatureId.NetworkMonitor, OpenNetworkMonitor),
                CreateDashboardTile(FeatureId.KesDataEncryption, OpenEncryptionMonitor),
            };
        }
    }
}
