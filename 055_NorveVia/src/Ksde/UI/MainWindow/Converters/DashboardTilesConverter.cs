using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.Services.Licensing;

namespace NorveVia.Ksde.UI.MainWindow.Converters
{
    /// <summary>
    /// Which dashboard tiles a licence state shows (the rule is the licence state's own).
    /// </summary>
    public sealed class DashboardTilesConverter
    {
        public DashboardTiles From(LicenseState state) => state.GetDashboardTiles();
    }
}
