/*
 * Receives auto-registration parameters and either accepts or discards them; both calls take the
 * same parameter type.
 */
namespace NorveVia.Ksde.UI.Ucp.Service.AutoRegistration
{
    public interface IAutoRegistrationCredentialsCallback
    {
        void AcceptCredentials(AutoRegistrationParameters creds);
        void DiscardCredentials(AutoRegistrationParameters creds);
    }
}
