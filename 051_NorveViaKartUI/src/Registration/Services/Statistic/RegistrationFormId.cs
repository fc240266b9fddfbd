/*
 * Identifies registration forms. Register is value 0 and therefore the default.
 */
namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public enum RegistrationFormId
    {
        Register,
        AdditionalInfo,
        Activation,
        SuccessRegistration,
        ActivationCodeOnDashboard
    }
}
