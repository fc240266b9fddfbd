using System.Windows.Controls;

namespace NorveVia.Kis.UI.SmartHome.View.Tiles
{
    /// <summary>
    /// The Wi-Fi analyser tile on the smart home page.
    /// </summary>
    public class WiFiAnalyserTile : UserControl
    {
    }
}
