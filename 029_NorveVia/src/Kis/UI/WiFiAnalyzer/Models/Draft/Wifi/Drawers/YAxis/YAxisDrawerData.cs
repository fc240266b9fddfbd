/*
 * Immutable range for YAxisDrawer: lowest and highest signal strength and the step between grid
 * lines. Nothing is checked here, though the drawer needs a positive step.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis
{
    public sealed class YAxisDrawerData
    {
        public YAxisDrawerData(int minSignalStrength, int maxSignalStrength, int signalStrengthDrawingInterval)
        {
            MinSignalStrength = minSignalStrength;
            MaxSignalStrength = maxSignalStrength;
            SignalStrengthDrawingInterval = signalStrengthDrawingInterval;
        }

        public int MinSignalStrength { get; }
        public int MaxSignalStrength { get; }
        public int SignalStrengthDrawingInterval { get; }
    }
}
