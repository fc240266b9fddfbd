/*
 * Gives a licence check result as explicit uint values; renumbering an existing member changes
 * what any stored or cast number means.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum InvalidReason: uint
    {
        Unknown = 0,
        /// <summary>
        /// Despite the type name, 1 stands for a valid licence, so a failure test must compare
        /// against Valid, not against Unknown or zero.
        /// </summary>
        Valid = 1,
        Expired = 2,
        Corrupted = 3,
        NotSigned = 4,
        WrongProduct = 5,
        BlackListed = 6,
        IllegalUpdate = 7,
        InconsistentUpdate = 8,
        KeyCreationDateInvalid = 9,
        TrialAlreadyInUse = 10,
        InvalidBlacklist = 11,
        CantBeUsedAsReserved = 12,
        KeyInstallDateInvalid = 13,
        TrialPeriodIsOver = 14,
        ConflictsWithCommercial = 15,
        ExpiredAsReserve = 16,
        SubscriptionAsReserved = 17,
        /// <summary>
        /// Grace states sit at 18, 23, 30 and 31, so a test for any grace state must list each
        /// value; no range covers them.
        /// </summary>
        GracePeriod = 18,
        Suspended = 19,
        LicenseCountExceeded = 20,
        LicenseOnlyForMigration = 21,
        NoActiveKey = 22,
        BlackListGrace = 23,
        DowngradeMode = 24,
        ProductInconsistent = 25,
        ObsoleteFormat = 26,
        TierForAdvancedProduct = 27,
        KeyFileBlocked = 28,
        MaintenanceExpired = 29,
        FeatureInGracePeriod = 30,
        GatewayGracePeriod = 31,
        // A licence that was not activated (with a cancelled subscription: soft-cancelled); no
        // value anywhere: the next free value.
        NotActivatedLicense = 32
    }
    #endregion
}
