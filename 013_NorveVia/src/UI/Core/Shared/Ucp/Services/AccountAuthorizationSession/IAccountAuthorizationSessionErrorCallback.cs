/*
 * Declares a session-error callback that carries a result code and generic error parameters.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

public interface IAccountAuthorizationSessionErrorCallback
{
    void OnSessionError(UcpResultCode resultCode, GenericErrorParams genericErrorParams);
}
