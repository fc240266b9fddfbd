/*
 * Wi-Fi frequency bands, used as the key for channel and channel range lookups.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public enum WifiBand {
        Band24,
        Band5,
        Band6,
        Band60,
    }
}
