namespace NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers
{
    /// <summary>
    /// Why the user is asked to confirm the account to connect to.
    /// </summary>
    public enum UserAccountConfirmationReason
    {
        None,
        ActivationFromThankPage,
        BrinenoUnauthorized,
        ConnectByActivationCodeConnected,
        ConnectByActivationCodeNotConnected,
        ShareLicenseActivation,
        UseRegisteredAccount,
    }
}
