/*
 * An immutable, inclusive range of channel numbers with value equality on both ends, so equal
 * ranges match in hashed collections.
 */
using System;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models
{
    public sealed class ChannelRange
    {
        public ChannelRange(uint start, uint finish)
        {
            Start = start;
            Finish = finish;
        }

        public uint Start { get; }
        public uint Finish { get; }

        public string Name => ToString();

        /// <summary>
        /// Both ends are included, so 36 - 64 contains 36 and 64. If Start exceeds Finish, no
        /// channel matches.
        /// </summary>
        public bool Contains(uint channel) => channel >= Start && channel <= Finish;

        public override bool Equals(object obj)
        {
            if (!(obj is ChannelRange range)) return false;
            if (ReferenceEquals(this, range)) return true;
            return Start == range.Start &&
                   Finish == range.Finish;
        }

        public override int GetHashCode() => HashCode.Combine(Start, Finish);

        public override string ToString() => $"{Start} - {Finish}";
    }
}
