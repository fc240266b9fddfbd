/*
 * Continues profile creation with the supplied data, or cancels it.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface ISingleSignOnProfileCreateController
    {
        void ContinueProfileCreation(UcpAccountRegistrationData profileData);
        void CancelProfileCreation();
    }
}
