/*
 * Returns the read-only collection of channel ranges for a given Wi-Fi band.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Services {
    public interface IWifiChannelRangeProvider {
        IReadOnlyCollection<ChannelRange> GetChannelRanges( WifiBand band );
    }
}
