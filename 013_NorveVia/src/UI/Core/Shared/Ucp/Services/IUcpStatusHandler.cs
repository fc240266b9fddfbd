/*
 * Receives UCP registration success, registration failure, or general errors as integer codes.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpStatusHandler
{
    void OnUcpRegistered();

    void OnRegistrationFailed(int errorCode);

    void OnUcpError(int errorCode);
}
