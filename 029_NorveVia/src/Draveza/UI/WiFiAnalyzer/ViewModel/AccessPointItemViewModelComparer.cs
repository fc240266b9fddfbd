/*
 * Treats two access point item rows as equal when both are non-null, have the same runtime type
 * and share the same Type, ignoring Value and OrderNumber, so a set or lookup using this comparer
 * keeps one row per item kind.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    public sealed class AccessPointItemViewModelComparer : IEqualityComparer<AccessPointItemViewModel>
    {
        public static readonly AccessPointItemViewModelComparer Instance = new AccessPointItemViewModelComparer();

        public bool Equals(AccessPointItemViewModel x, AccessPointItemViewModel y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (ReferenceEquals(x, null))
            {
                return false;
            }

            if (ReferenceEquals(y, null))
            {
                return false;
            }

            if (x.GetType() != y.GetType())
            {
                return false;
            }

            return x.Type == y.Type;
        }

        public int GetHashCode(AccessPointItemViewModel obj)
        {
            // The hash is the enum's integer value, which fits Equals comparing only Type; a null
            // argument throws here.
            return (int)obj.Type;
        }
    }
}
