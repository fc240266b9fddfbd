/*
 * Sorts a signal level into four strength classes using three thresholds.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models
{
    public static class SignalStrengthDecider
    {
        public const int UnusableSignalLevel = -85;
        public const int BadSignalLevel = -67;
        public const int VeryGoodSignalLevel = -50;

        public static SignalStrength GetSignalStrength(int signalStrength)
        {
            switch(signalStrength)
            {
                // The cases are tested in order, so the guarded Unusable case must come before the
                // plain NotGood case. Traces: -90 and -85 give Unusable, -70 and -67 give NotGood,
                // -60 and -50 give Okay, and -49 gives VeryGood.
                case <= BadSignalLevel when signalStrength <= UnusableSignalLevel:
                    return SignalStrength.Unusable;
                case <= BadSignalLevel:
                    return SignalStrength.NotGood;
                case <= VeryGoodSignalLevel:
                    return SignalStrength.Okay;
                default:
                    return SignalStrength.VeryGood;
            }
        }
    }
}
