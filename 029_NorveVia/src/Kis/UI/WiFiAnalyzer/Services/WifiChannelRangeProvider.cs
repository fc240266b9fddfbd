/*
 * Reads all channel ranges once at construction, groups them by mapped band, and turns each source
 * range's First and Last into a ChannelRange.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.UI.Framework.Guards;
using WifiBand = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiBand;


namespace NorveVia.Kis.UI.WiFiAnalyzer.Services
{
    public class WifiChannelRangeProvider : IWifiChannelRangeProvider
    {
        private readonly Dictionary<WifiBand, List<ChannelRange>> _bandToChannelRangesDict;

        public WifiChannelRangeProvider(IWifiAnalyzer wifiAnalyzer)
        {
            var wifiRanges = Guard.EnsureArgumentIsNotNull(wifiAnalyzer, nameof(wifiAnalyzer)).GetAllRanges();
            // If two source bands map to the same model band, ToDictionary throws during
            // construction.
            _bandToChannelRangesDict =
                wifiRanges.GroupBy(r => r.Band)
                    .ToDictionary(group => WifiMaps.MapWifiBand(group.Key),
                        group => group.Select(range => new ChannelRange(range.First, range.Last)).ToList());
        }

        /// <summary>
        /// Returns the stored list itself, typed as read-only, not a copy. An unknown band gets a
        /// new empty list on each call.
        /// </summary>
        public IReadOnlyCollection<ChannelRange> GetChannelRanges(WifiBand band) =>
            _bandToChannelRangesDict.TryGetValue(band, out var ranges) ? ranges : new List<ChannelRange>();
    }
}
