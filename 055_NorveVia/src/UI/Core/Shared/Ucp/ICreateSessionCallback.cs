/*
 * Reports session creation; both type parameters are contravariant, so a callback for
 * ICaptchaSession also serves ISignInSession.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ICreateSessionCallback<in TParams, in TSession>
    where TSession : ICaptchaSession
    {
        void SessionCreated(TParams sessionParameters, TSession session);

        void SessionCreationError(int resultCode);
    }
}
