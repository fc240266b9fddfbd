namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// Where the activation string of a scenario came from.
    /// </summary>
    public enum ActivationStringSource
    {
        Unknown,
        ActivationString,
        LicFile,
        Manual,
        PortalReserved,
        PreInstalled,
        Preinstalled,
        RegularProduct,
        Reserve,
        ReservedLicense,
        Retail,
        SsoPartnerPayload,
        TrialCode,
        TrialUser,
        Ucp,
        User,
        UserTyped,
    }
}
