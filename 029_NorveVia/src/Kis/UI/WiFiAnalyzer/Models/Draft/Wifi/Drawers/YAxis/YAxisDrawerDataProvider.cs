/*
 * Concrete data provider type through which YAxisDrawer receives its YAxisDrawerData.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis
{
    public sealed class YAxisDrawerDataProvider : DrawerDataProvider<YAxisDrawerData>
    {
    }
}
