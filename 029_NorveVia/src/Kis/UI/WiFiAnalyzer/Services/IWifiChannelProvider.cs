/*
 * Maps each channel number of a band to its frequency, both as unsigned integers.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Services {
    public interface IWifiChannelProvider {
        IDictionary<uint, uint> GetChannelToFrequencyMapping( WifiBand band );
    }
}
