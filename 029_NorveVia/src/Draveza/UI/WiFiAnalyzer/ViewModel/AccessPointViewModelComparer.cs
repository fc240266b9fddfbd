using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    /// <summary>
    /// Two access point view models stand for the same access point when their MAC addresses (BSSIDs) hold the
    /// same bytes and both are stubs or neither is; null equals only null. The other values are what
    /// <see cref="AccessPointViewModel.Update"/> refreshes.
    /// </summary>
    public class AccessPointViewModelComparer : IEqualityComparer<AccessPointViewModel>
    {
        public bool Equals(AccessPointViewModel x, AccessPointViewModel y) =>
            ReferenceEquals(x, y)
            || (x is not null && y is not null
                && x.IsStub == y.IsStub
                && (x.MacAddress ?? []).SequenceEqual(y.MacAddress ?? []));

        public int GetHashCode(AccessPointViewModel obj)
        {
            if (obj is null)
            {
                return 0;
            }

            var hash = obj.IsStub ? 1 : 0;
            foreach (var b in obj.MacAddress ?? [])
            {
                hash = hash * 31 + b;
            }

            return hash;
        }

        /// <summary>
        /// Holds no state, so this one shared instance serves every caller.
        /// </summary>
        public static readonly AccessPointViewModelComparer Instance = new AccessPointViewModelComparer();
    }
}
