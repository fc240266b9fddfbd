/*
 * Sign-in variant of the session-creation callback: the native SignInSessionCreated notification
 * goes straight to SessionCreated, which reports failure or wraps the native ISignInSession
 * through the subclass's MakeSession.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public abstract class CreateSignInSessionCompletionCallbackBase : CreateSessionCompletionCallbackBase<ISignInSession, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession>, ICreateSignInSessionCompletionCallback
    {
        public CreateSignInSessionCompletionCallbackBase(ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback)
            : base(callback)
        {
        }

        public bool SignInSessionCreated(int resultCode, SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession loginSession)
        {
            return SessionCreated(resultCode, info, loginSession);
        }
    }
}
