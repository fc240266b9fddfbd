/*
 * Contract for requesting a new captcha or sending the user's recognized text.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    public interface ICaptchaCommandController
    {
        void RenewCaptcha();
        void SendCaptcha(string recognizedCaptcha);
    }
}
