using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi;

/// <summary>
/// The X axis of the chart: the channels shown, the frequency each is pegged at, and the frequency
/// range drawn.
/// </summary>
public sealed class FrequencyLine
{
    public FrequencyLine(ChannelPegging pegs, uint minFrequencyMHz, uint maxFrequencyMHz)
    {
        Pegs = Guard.EnsureArgumentIsNotNull(pegs);
        MinFrequencyMHz = minFrequencyMHz;
        MaxFrequencyMHz = maxFrequencyMHz;
    }

    public ChannelPegging Pegs { get; }

    public IEnumerable<uint> Channels => Pegs.Channels;

    public uint MinFrequencyMHz { get; }

    public uint MaxFrequencyMHz { get; }
}
