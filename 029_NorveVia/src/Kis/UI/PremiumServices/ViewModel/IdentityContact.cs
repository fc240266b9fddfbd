/*
 * Base contact view model carrying a country name, with phone availability left to subclasses.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public abstract class IdentityContact : BaseViewModel
    {
        public string CountryName { get; }

        public abstract bool HasPhoneNumber { get; }

        protected IdentityContact(string countryName)
        {
            CountryName = countryName;
        }

        /// <summary>
        /// Equality looks only at CountryName, so contacts of different subclasses with the same
        /// country are equal, and two null names are equal as well.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as IdentityContact;
            return other != null && CountryName == other.CountryName;
        }

        public override int GetHashCode()
        {
            return CountryName?.GetHashCode() ?? 0;
        }
    }
}
