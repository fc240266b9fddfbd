namespace NorveVia.UI.Core.Ucp
{
    public interface ICaptchaSession
    {
        ICancellable RenewCaptcha(ICaptchaRenewalCallback callback);
    }
}
