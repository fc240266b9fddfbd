namespace NorveVia.UI.Core.Ucp.Services
{
    public interface IUcpLoginSessionCallback<in TResultCode> : IUcpSessionUserCallback<UcpLoginData, TResultCode>
        where TResultCode : struct
    {
        void OnLoginCompleted();

        void OnWrongCredentials(TResultCode resultCode);

        void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode);

        void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, TResultCode resultCode);

        void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, TResultCode resultCode);

        void OnSecretCodeRenewed(SecretCodeParams secretCode);

        void OnSecretCodeRenewalError(TResultCode resultCode);
    }
}
