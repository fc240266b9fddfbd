namespace NorveVia.Kis.BL.Contracts.Account.Attributes
{
    /// <summary>
    /// A condition on the licence that a restriction attribute names. The restrictors combine
    /// and test them as flags, so each takes its own bit.
    /// </summary>
    [System.Flags]
    public enum LicenseRestriction
    {
        BRINENO_IS_NOT_REGISTERED = 1 << 0,
        BUSINESS = 1 << 1,
        HAS_NO_RESERVED = 1 << 2,
        HasNoProviderUrl = 1 << 3,
        HasNoValidReservedCode = 1 << 4,
        HasProviderUrl = 1 << 5,
        HasValidReservedCode = 1 << 6,
        IfReservedCodeExists = 1 << 7,
        NOT_BUSINESS = 1 << 8,
        NotXsp = 1 << 9,
        PAYT_PRODUCT = 1 << 10,
        PRODUCT_NOT_XSP = 1 << 11,
        ReservedLicenseIsNotActivating = 1 << 12,
        Standalone = 1 << 13,
        TrialMonthLicenseTerm = 1 << 14,
        TrialUnlimitedLicenseTerm = 1 << 15,
        TrialYearLicenseTerm = 1 << 16,
        WRONG_PRODUCT = 1 << 17,
        Xsp = 1 << 18,
    }
}
