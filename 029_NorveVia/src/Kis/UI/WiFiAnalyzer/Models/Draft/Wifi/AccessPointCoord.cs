namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi;

/// <summary>
/// A point of the chart in its own units: a frequency in MHz along the X axis and a signal
/// strength in dBm along the Y axis. CoordSpace turns it into a drawing coordinate.
/// </summary>
public readonly struct AccessPointCoord
{
    public AccessPointCoord(double frequencyMHz, double signalStrength)
    {
        FrequencyMHz = frequencyMHz;
        SignalStrength = signalStrength;
    }

    public double FrequencyMHz { get; }

    public double SignalStrength { get; }
}
