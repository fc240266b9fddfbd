using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;
using System;

namespace NorveVia.Kis.UI.Services.License
{
    /// <summary>
    /// Value-style equality used to detect whether a rebuilt state differs.
    /// </summary>
    public class ReserveCodeState : IEquatable<ReserveCodeState>
    {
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
            // The array in the key compares by reference, so equal contents in separate arrays
            // still count as a change.
            return other != null && GetKey().Equals(other.GetKey());
        }

        /// <summary>
        /// Equals(object) is not overridden, so only the typed Equals uses this key.
        /// </summary>
        public override int GetHashCode()
        {
            return GetKey().GetHashCode();
        }

        private Tuple<LicenseState, ProductState[], string, DateTime> GetKey()
        {
            return Tuple.Create(LicenseState, LicenseProductStates, ActivationCode, ExpirationDate);
        }
    }
}
