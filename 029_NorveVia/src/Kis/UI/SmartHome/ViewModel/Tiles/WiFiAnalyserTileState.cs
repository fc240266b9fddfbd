/*
 * States of the Wi-Fi analyzer tile, from unavailable through adapter and location checks to
 * unauthorized.
 */
namespace NorveVia.Kis.UI.SmartHome.ViewModel.Tiles {
    public enum WiFiAnalyserTileState {
        NotAvailable,
        LocationServicesIsOff,
        AdaptersNotFound,
        AdapterOff,
        AdapterOn,
        Unauthorized
    }
}
