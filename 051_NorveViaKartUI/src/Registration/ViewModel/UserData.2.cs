/*
 * Carries the name and e-mail from the registration form and converts them into the service
 * payloads.
 */
using NorveVia.Kart.UI.Registration.Extensions;
using NorveVia.Kart.UI.Registration.Services;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed record UserData(string FirstName, string LastName, string Email)
{
    /// <summary>
    /// A missing node count or state becomes 0; a RU form sends the value from GetRuCountryCode
    /// instead of the Country value itself.
    /// </summary>
    public RegistrationData ToRegistrationData(AdditionalUserData additionalUserData, bool isRuForm) =>
        new(
            FirstName,
            LastName,
            Email,
            additionalUserData.Phone,
            additionalUserData.Company,
            (int?)additionalUserData.NodesNumber ?? 0,
            isRuForm,
            isRuForm ? (int)additionalUserData.Country.GetRuCountryCode() : (int)additionalUserData.Country,
            (int?)additionalUserData.State ?? 0,
            false,
            string.Empty);

    /// <summary>
    /// Fully qualified because this record's own name, UserData, would otherwise hide the service
    /// type.
    /// </summary>
    public NorveVia.Kart.UI.Registration.Services.UserData ToServiceUserData(string phone) => new(FirstName, LastName, Email, phone);
}
