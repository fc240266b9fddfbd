namespace NorveVia.UI.Core.Ucp
{
    public interface ICaptchaRenewalCallback
    {
        void OnCaptchaRenewed(Captcha newCaptcha);

        void OnCaptchaRenewalError(int error);
    }
}
