namespace NorveVia.UI.Core.Ucp.Services
{
    public interface IUcpRegistrationSessionCallback<in TResultCode> : IUcpSessionUserCallback<UcpAccountRegistrationData, TResultCode>
        where TResultCode : struct
    {
        void OnAccountCreated(UcpAccountRegistrationData registrationData);

        void OnRegistrationCompleted(UcpAccountRegistrationData registrationData);

        void OnCredentialsError(TResultCode resultCode);
    }
}
