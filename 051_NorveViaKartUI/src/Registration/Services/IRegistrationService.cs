/*
 * Registration contract: reading and applying activation codes, and creating a code for an email.
 * It also checks registration as a nullable bool, and starts then finishes a registration that
 * passes UserData along.
 */
namespace NorveVia.Kart.UI.Registration.Services
{
    public interface IRegistrationService
    {
        string GetActivationCode();

        ActivationResult ApplyActivationCode(string activationCode);

        bool CreateRegistrationCode(string email, out string code);

        bool? IsUserRegistered();

        void StartRegistration(out UserData userData);

        void FinishRegistration(WebRegistrationResult isSuccess, UserData userData = null);

        void SaveUserData(UserData userData);
    }
}
