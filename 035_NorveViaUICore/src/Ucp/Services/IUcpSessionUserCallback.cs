namespace NorveVia.UI.Core.Ucp.Services
{
    /// <summary>
    /// What the user's side of a captcha session hears, with typed result codes.
    /// </summary>
    public interface IUcpSessionUserCallback<in TAccountData, in TResultCode>
        where TAccountData : UcpAccountData
        where TResultCode : struct
    {
        void OnSessionError(TResultCode resultCode);

        void OnCaptchaError(TAccountData accountData, TResultCode resultCode);

        void OnCaptchaRequired(TAccountData accountData, Captcha captcha, TResultCode resultCode);

        void OnCaptchaRenewalError(TResultCode resultCode);
    }
}
