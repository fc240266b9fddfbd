/*
 * Concrete data provider type through which XAxisDrawer receives its XAxisDrawerData.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis
{
    public sealed class XAxisDrawerDataProvider : DrawerDataProvider<XAxisDrawerData>
    {
    }
}
