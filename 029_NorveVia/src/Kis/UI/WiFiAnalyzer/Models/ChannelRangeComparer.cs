using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models
{
    /// <summary>
    /// Two channel ranges are the same range when their first and last channels are equal (the range's own
    /// equality); null equals only null.
    /// </summary>
    public sealed class ChannelRangeComparer : IEqualityComparer<ChannelRange>
    {
        public static readonly ChannelRangeComparer Instance = new ChannelRangeComparer();

        public bool Equals(ChannelRange x, ChannelRange y) => ReferenceEquals(x, y) || (x is not null && x.Equals(y));

        public int GetHashCode(ChannelRange obj) => obj?.GetHashCode() ?? 0;
    }
}
