namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// Why the user is asked to confirm an activation.
    /// </summary>
    public enum ActivationConfirmationReason
    {
        ConfirmConnectionToExistingLicense,
        ReactivateTrial,
    }
}
