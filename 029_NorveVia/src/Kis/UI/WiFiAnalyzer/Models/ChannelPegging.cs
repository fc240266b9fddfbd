/*
 * Keeps a channel-to-frequency map alongside a list of the pegged channels, and finds the pegged
 * channel whose frequency lies closest to a given one. AddPeg uses Dictionary.Add, so a duplicate
 * channel throws before the list changes. RemovePeg clears both collections.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models
{
    public sealed class ChannelPegging
    {
        public void AddPeg(uint channel, uint frequency)
        {
            _pegs.Add(channel, frequency);
            Channels.Add(channel);
        }

        public void RemovePeg(uint channel)
        {
            _pegs.Remove(channel);
            Channels.Remove(channel);
        }

        public uint? this[uint channel] => 
            _pegs.TryGetValue(channel, out var freq) ? freq : (uint?)null;

        public uint? NearestChannel(uint frequencyMHz)
        {
            uint? channel = null;
            var bestDistance = uint.MaxValue;
            foreach (var peg in _pegs)
            {
                // The larger value is subtracted from the smaller, so the unsigned result never
                // wraps. For a peg at 2412 and a query of 2437, the distance is 25. Strict
                // less-than keeps the first peg found on a tie. With no pegs, the result is null.
                var distance = peg.Value >= frequencyMHz ? peg.Value - frequencyMHz : frequencyMHz - peg.Value;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    channel = peg.Key;
                }
            }
            return channel;
        }

        public IList<uint> Channels { get; } = new List<uint>();

        private readonly Dictionary<uint, uint> _pegs = new Dictionary<uint, uint>();
    }
}
