/*
 * Carries the first name, last name and email from the first registration step, and converts them
 * into the service-layer request types. The explicit constructor, init properties and Deconstruct
 * give it the same shape as a positional record. One conversion adds the additional step's data,
 * and the other adds only a phone.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kart.UI.Registration.Extensions;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    public sealed record UserData
    {
        public UserData(string FirstName, string LastName, string Email)
        {
            this.FirstName = FirstName;
            this.LastName  = LastName;
            this.Email     = Email;
        }

        public string FirstName { get; init; }
        public string LastName  { get; init; }
        public string Email     { get; init; }

        public Services.RegistrationData ToRegistrationData(AdditionalUserData additionalUserData, bool isRuForm)
        {
            int country;
            // The ru form sends the code from GetRuCountryCode; any other form sends the Country
            // enum's numeric value as is.
            if (isRuForm)
            {
                country = additionalUserData.Country.GetRuCountryCode();
            }
            else
            {
                country = (int)additionalUserData.Country;
            }

            // A missing seat count or state is sent as 0; for example, a null NodesNumber becomes
            // 0. The last two arguments are always false and an empty string.
            return new Services.RegistrationData(FirstName,
                                                 LastName,
                                                 Email,
                                                 additionalUserData.Phone,
                                                 additionalUserData.Company,
                                                 (int?)additionalUserData.NodesNumber ?? 0,
                                                 isRuForm,
                                                 country,
                                                 (int?)additionalUserData.State ?? 0,
                                                 false,
                                                 string.Empty);
        }

        /// <summary>
        /// Pairs the stored name and email with a phone supplied by the caller rather than taken
        /// from AdditionalUserData.
        /// </summary>
        public Services.UserData ToServiceUserData(string phone) => new Services.UserData(FirstName, LastName, Email, phone);

        public void Deconstruct(out string FirstName, out string LastName, out string Email)
        {
            FirstName = this.FirstName;
            LastName  = this.LastName;
            Email     = this.Email;
        }
    }
}
