/*
 * Registration outcome and errors, each error given as an int code.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface IUcpStatusHandler
    {
        void OnUcpRegistered();
        
        void OnRegistrationFailed(int errorCode);

        void OnUcpError(int errorCode);
    }
}
