/*
 * Verdicts an IVerdictDecider can return about signal strength, channel load per band, channel
 * width and neighbours.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public enum WifiVerdict {
        StrongSignal,
        AverageSignal,
        WeakSignal,
        GoodChannel,
        OverloadedChannel_24,
        OverloadedChannel_5,
        WideWidthChannel,
        StrongNeighbour
    }
}
