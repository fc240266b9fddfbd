/*
 * Reports deanonymization outcome: an int error code on failure, the account name on success.
 */
namespace NorveVia.Ksde.UI.Ucp.Service.Deanonymization
{
    public interface IDeanonymizationController
    {
        void OnDeanonymizationFailed(int errorCode);
        void OnDeanonymizationSuccess(string accountName);
    }
}
