/*
 * Sign-up variant: the native SignUpSessionCreated notification goes unchanged to SessionCreated,
 * so errors reach SessionCreationError and successes reach SessionCreated on the managed callback
 * with a session built by MakeSession.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public abstract class CreateSignUpSessionCompletionCallbackBase : CreateSessionCompletionCallbackBase<ISignUpSession, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession>, ICreateSignUpSessionCompletionCallback
    {
        protected CreateSignUpSessionCompletionCallbackBase(ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback)
            : base(callback)
        {
        }

        public bool SignUpSessionCreated(int resultCode, SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession signUpSession)
        {
            return SessionCreated(resultCode, info, signUpSession);
        }
    }
}
