using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    /// <summary>
    /// Two adapter view models stand for the same adapter when their adapter ids are equal; null
    /// equals only null.
    /// </summary>
    public class AdapterViewModelComparer : IEqualityComparer<AdapterViewModel>
    {
        public bool Equals(AdapterViewModel x, AdapterViewModel y) =>
            ReferenceEquals(x, y) || (x is not null && y is not null && x.AdapterId == y.AdapterId);

        public int GetHashCode(AdapterViewModel obj) => obj?.AdapterId.GetHashCode() ?? 0;

        /// <summary>
        /// Holds no state, so this one shared instance serves every caller.
        /// </summary>
        public static readonly AdapterViewModelComparer Instance = new AdapterViewModelComparer();
    }
}
