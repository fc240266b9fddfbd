/*
 * Holds one snapshot of the reserve license: its license state, the product states it covers, the
 * activation code and the expiration date. Equality and hashing both go through a tuple of all
 * four values, so two snapshots built at different times compare by content.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;
using System;
using System.Collections;

namespace NorveVia.Kis.UI.Services.License
{
    public class ReserveCodeState : IEquatable<ReserveCodeState>
    {
        /// <summary>
        /// These defaults describe the case of no reserve license. GetReserveCodeState keeps them
        /// when neither of its branches applies.
        /// </summary>
        public ReserveCodeState()
        {
            LicenseState = LicenseState.NoState;
            LicenseProductStates = new[] { ProductState.DefaultState };
        }

        public LicenseState LicenseState { get; set; }
        public ProductState[] LicenseProductStates { get; set; }
        
        public string ActivationCode { get; set; }
        public DateTime ExpirationDate { get; set; }

        public bool Equals(ReserveCodeState other)
        {
            // The key's product-state array is compared item by item, so a rebuilt state with the
            // same contents is equal.
            return other != null && StructuralComparisons.StructuralEqualityComparer.Equals(GetKey(), other.GetKey());
        }

        public override int GetHashCode()
        {
            // Hashes the same key structurally, so snapshots that are equal produce equal hash
            // codes.
            return StructuralComparisons.StructuralEqualityComparer.GetHashCode(GetKey());
        }

        private Tuple<LicenseState, ProductState[], string, DateTime> GetKey()
        {
            return Tuple.Create(LicenseState, LicenseProductStates, ActivationCode, ExpirationDate);
        }
    }
}
