namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    /// <summary>
    /// Unknown is zero and Unexpected is the last value; the values are fixed by the native
    /// contract.
    /// </summary>
    public enum LicensingUnboundReason : uint
    {
        Unknown = 0,
        MasterUnboundLicenseFromYourAccount = 1,
        MasterUnboundLicenseFromHisAccount = 2,
        UserUnboundLicenseFromAccount = 3,
        MasterUnboundLicenseFromService = 4,
        UserUnboundLicenseFromService = 5,
        MasterRemovedHisAccount = 6,
        LicenseWillBeReplacedByCommercialOnMasterAccount = 7,
        LicenseWillBeReplacedByCommercialOnSubaccount = 8,
        FreeLicenseWillBeReplacedInSubaccount = 9,
        FreeLicenseWillNotBeReplacedInSubaccount = 10,
        LicenseTierDowngradedInSubaccount = 11,
        RemoveFromNonOwnerAccountAfterConvertion = 12,
        LicenseDowngradedToFreeInMasterAccount = 13,
        LicenseDowngradedToFreeInSubaccount = 14,
        LicenseDowngradedInMasterAccount = 15,
        LicenseDowngradedInSubaccount = 16,
        Unexpected = 17,
        // Reasons the active-licence provider maps to a block reason; no file gives a value: the next free values.
        DoubleActivation = 18,
        KeyIsBlocked = 19,
        RtpDetected = 20,
        LicenseExpired = 21,
        TicketExpired = 22,
        SubscriptionExpired = 23,
        // Reasons ProductStateExtension counts as an unbound (not a blocked) licence; no file gives
        // a value: the next free values.
        NoKeyOrSubscription = 24,
        NotActivated = 25,
        Revoked = 26,
        Leaked = 27,
        NoUser = 28,
        InvalidUser = 29
    }
}
