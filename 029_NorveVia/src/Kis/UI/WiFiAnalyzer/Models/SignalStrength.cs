/*
 * Signal quality levels from VeryGood down to Unusable, plus Off.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public enum SignalStrength {
        VeryGood,
        Okay,
        NotGood,
        Unusable,
        Off,
    }
}
