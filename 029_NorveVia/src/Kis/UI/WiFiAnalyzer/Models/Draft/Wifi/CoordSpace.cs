using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi;

/// <summary>
/// Maps chart units onto the drawing area inside its offsets: the minimum frequency at the left
/// edge, the maximum at the right; the maximum signal strength at the top, the minimum at the
/// bottom (drawing Y grows downwards).
/// </summary>
public sealed class CoordSpace
{
    private readonly DraftOutputInfo _outputInfo;

    public CoordSpace(DraftOutputInfo outputInfo)
    {
        _outputInfo = Guard.EnsureArgumentIsNotNull(outputInfo);
    }

    public DraftCoord ToDraft(AccessPointCoord coord) =>
        new DraftCoord(ToDraftFrequency(coord.FrequencyMHz), ToDraftSignalStrength(coord.SignalStrength));

    public double ToDraftFrequency(double frequencyMHz)
    {
        Offsets offsets = _outputInfo.Offsets;
        double width = _outputInfo.Width - offsets.Left - offsets.Right;
        double range = (double)_outputInfo.MaxFrequencyMHz - _outputInfo.MinFrequencyMHz;
        return offsets.Left + (range > 0 ? (frequencyMHz - _outputInfo.MinFrequencyMHz) / range * width : 0);
    }

    public double ToDraftSignalStrength(double signalStrength)
    {
        Offsets offsets = _outputInfo.Offsets;
        double height = _outputInfo.Height - offsets.Top - offsets.Bottom;
        double range = (double)_outputInfo.MaxSignalStrength - _outputInfo.MinSignalStrength;
        return offsets.Top + (range > 0 ? (_outputInfo.MaxSignalStrength - signalStrength) / range * height : 0);
    }
}
