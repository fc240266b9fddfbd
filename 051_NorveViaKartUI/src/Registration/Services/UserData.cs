/*
 * Data records for the registration flow. RegistrationWebMessage is parsed from browser JSON with
 * default System.Text.Json options, so property names must match case-sensitively. UserData is
 * also stored as JSON by RegistrationService.
 */
using NorveVia.Kart.UI.Registration.ViewModel;

namespace NorveVia.Kart.UI.Registration.Services;

public sealed record RegistrationWebMessage(string Type, int Error);

public sealed record UserData(string FirstName, string LastName, string Email, string Phone)
{
    /// <summary>
    /// Phone is dropped here because the view-model record takes only name and email.
    /// </summary>
    public ViewModel.UserData ToViewModelUserData()
    {
        return new ViewModel.UserData(FirstName, LastName, Email);
    }

    /// <summary>
    /// Only the four user fields and isRuForm vary; every other RegistrationData field gets a fixed
    /// empty, zero or false value.
    /// </summary>
    public RegistrationData ToRegistrationData(bool isRuForm)
    {
        return new RegistrationData(
                    FirstName,
                    LastName,
                    Email,
                    Phone,
                    string.Empty,   // WebFormVersion
                    0,              // MessageType
                    isRuForm,       // IsRuForm
                    0,              // NotificationId
                    0,              // NotificationSeverity
                    false,          // UseNotification
                    string.Empty    // RegistrationIdString
            );
    }
}
