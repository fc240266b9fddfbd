/*
 * Drawer component that exposes its data provider as an untyped object.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Components {
    public interface IBaseComponent {
        object DataProvider { get; }
    }
}
