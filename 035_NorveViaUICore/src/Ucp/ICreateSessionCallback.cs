namespace NorveVia.UI.Core.Ucp
{
    /// <summary>
    /// Answer to a session request: the session with its first captcha, or the error code.
    /// </summary>
    public interface ICreateSessionCallback<in TCaptcha, in TSession>
    {
        void SessionCreated(TCaptcha captcha, TSession session);

        void SessionCreationError(int resultCode);
    }
}
