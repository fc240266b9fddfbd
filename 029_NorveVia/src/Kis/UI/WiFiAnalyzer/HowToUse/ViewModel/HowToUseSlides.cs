/*
 * Identifies the three slides of the Wi-Fi analyzer how-to-use guide.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.HowToUse.ViewModel {
    public enum HowToUseSlides {
        AboutSignalStrength,
        AboutChannels,
        AboutChannelRanges
    }
}
