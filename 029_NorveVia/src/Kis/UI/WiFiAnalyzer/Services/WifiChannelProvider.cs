/*
 * Reads every channel once at construction, groups them by band mapped to the model's band type,
 * and stores channel number to center frequency for each band. Each request returns a fresh copy,
 * so callers can change it without touching the cache. An unknown band gives an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.UI.Framework.Guards;
using WifiBand = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiBand;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Services
{
    public class WifiChannelProvider : IWifiChannelProvider
    {
        private readonly Dictionary<WifiBand, IDictionary<uint, uint>> _bandToChannelsDict =
            new Dictionary<WifiBand, IDictionary<uint, uint>>();

        public WifiChannelProvider(IWifiAnalyzer wifiAnalyzer)
        {
            var wifiChannels = Guard.EnsureArgumentIsNotNull(wifiAnalyzer, nameof(wifiAnalyzer)).GetAllChannels();
            // If two source bands map to the same model band, ToDictionary throws and construction
            // fails.
            var bandToChannelDictOriginal = wifiChannels.GroupBy(r => r.Band).ToDictionary(
                group => WifiMaps.MapWifiBand(group.Key), group => group.ToArray());
            foreach (var bandType in bandToChannelDictOriginal.Keys)
            {
                // A channel number repeated within one band also throws ArgumentException here.
                _bandToChannelsDict.Add(bandType,
                    bandToChannelDictOriginal[bandType].ToDictionary(c => c.Number, c => c.CenterFrequencyMHz));
            }
        }

        public IDictionary<uint, uint> GetChannelToFrequencyMapping(WifiBand band) =>
            _bandToChannelsDict.TryGetValue(band, out var chToFreqDict)
                ? new Dictionary<uint, uint>(chToFreqDict)
                : new Dictionary<uint, uint>();
    }
}
