namespace NorveVia.Kis.BL.Contracts.Account.Attributes
{
    /// <summary>
    /// A condition on the licence that a restriction attribute names.
    /// </summary>
    public enum LicenseRestriction
    {
        BRINENO_IS_NOT_REGISTERED,
        BUSINESS,
        HAS_NO_RESERVED,
        HasNoProviderUrl,
        HasNoValidReservedCode,
        HasProviderUrl,
        HasValidReservedCode,
        IfReservedCodeExists,
        NOT_BUSINESS,
        NotXsp,
        PAYT_PRODUCT,
        PRODUCT_NOT_XSP,
        ReservedLicenseIsNotActivating,
        Standalone,
        TrialMonthLicenseTerm,
        TrialUnlimitedLicenseTerm,
        TrialYearLicenseTerm,
        WRONG_PRODUCT,
        Xsp,
    }
}
