namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// What the activation code entry offers the user.
    /// </summary>
    [System.Flags]
    public enum ActivationFlags
    {
        Nothing = 0,
        ActivationFromStore = 1 << 0,
        CanActivateTrail = 1 << 1,
        CanGoBack = 1 << 2,
        CanRegister = 1 << 3,
        CanSwitchToUcpAuthentication = 1 << 4,
        IsSwitch = 1 << 5,
        PurchaseDisabled = 1 << 6,
        TrialAvailable = 1 << 7,
        UseUcp = 1 << 8,
        UserIsAuthorized = 1 << 9,
    }
}
