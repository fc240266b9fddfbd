/*
 * Requests an update of the account status.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface IUcpClientWrapper
    {
        void RequestAccountStatusUpdate();
    }
}
