namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Values are explicit and grouped as valid, warnings, critical errors, grace, downgrade and
    /// free, so new members should take unused numbers rather than renumber existing ones.
    /// </summary>
    public enum LicensingStatus
    {
        /// <summary>
        /// License valid
        /// </summary>
        Ok = 0,
        /// <summary>
        /// Trial license
        /// </summary>
        Trial = 1,
        /// <summary>
        /// Beta license
        /// </summary>
        Beta = 2,
        /// <summary>
        /// Subscription
        /// </summary>
        OkSubscription = 3,

        /* Warnings */
        /// <summary>
        /// Work period until license expire is less then license's warning period
        /// </summary>
        LicenseWillBeExpired = 4,
        /// <summary>
        /// Work period until trial license expire is less than warning period
        /// </summary>
        TrialWillBeExpired = 5,
        /// <summary>
        /// License install date is in future
        /// </summary>
        InvalidKeyCreationDate = 6,
        /// <summary>
        /// License activation date is in future
        /// </summary>
        InvalidActivationDate = 7,
        /// <summary>
        /// Key damaged
        /// </summary>
        InvalidKey = 8,

        /* Critical errors */
        /// <summary>
        /// this license is already activated for another system
        /// </summary>
        Reinstall = 9,
        /// <summary>
        /// Cannot validate black list
        /// </summary>
        BrokenBlacklist = 10,
        /// <summary>
        /// Bases was damaged
        /// </summary>
        CorruptedBases = 11,
        /// <summary>
        /// Bases and program version doesn't match
        /// </summary>
        BasesDateMismatch = 12,
        /// <summary>
        /// Bases and program version doesn't match. Have valid reserve license
        /// </summary>
        BasesDateMismatchWithReserve = 13,
        /// <summary>
        /// License expired
        /// </summary>
        Expired = 14,
        /// <summary>
        /// License expired. Have valid reserve license
        /// </summary>
        ExpiredWithReserve = 15,
        /// <summary>
        /// Subscription expired
        /// </summary>
        ExpiredSubscription = 16,
        /// <summary>
        /// Subscription expired BestBuy
        /// </summary>
        ExpiredBestBuySubscription = 17,
        /// <summary>
        /// Trial expired
        /// </summary>
        ExpiredTrial = 18,
        /// <summary>
        /// Expired beta license
        /// </summary>
        ExpiredBeta = 19,
        /// <summary>
        /// License locked
        /// </summary>
        Blocked = 20,
        /// <summary>
        /// License locked. Have valid reserve license
        /// </summary>
        BlockedWithReserve = 21,
        /// <summary>
        /// Subscription locked
        /// </summary>
        BlockedSubscription = 22,
        /// <summary>
        /// License violated
        /// </summary>
        LicenseViolated = 23,
        /// <summary>
        /// License violated. Have valid reserve license
        /// </summary>
        LicenseViolatedWithReserve = 24,
        /// <summary>
        /// Subscription violated
        /// </summary>
        SubscriptionViolated = 25,
        /// <summary>
        /// Subscription suspended
        /// </summary>
        SubscriptionSuspended = 26,
        /// <summary>
        /// Subscription has problems with updates
        /// </summary>
        SubscriptionUpdateFailed = 27,
        /// <summary>
        /// Not activated preinstalled code
        /// </summary>
        WaitCodeActivation = 28,
        /// <summary>
        /// Preinstalled code ready for activation
        /// </summary>
        PreinstalledCodeAvailable = 29,
        /// <summary>
        /// Activation error for preinstalled code
        /// </summary>
        PreinstalledCodeActivationProblem = 30,
        /// <summary>
        /// License not activated
        /// </summary>
        NotActivated = 31,

        /* Grace period */
        /// <summary>
        /// License is in grace period
        /// </summary>
        GraceStatus = 32,
        /// <summary>
        /// Trial is in grace period
        /// </summary>
        TrialGraceStatus = 33,
        /// <summary>
        /// Subscription is in grace period
        /// </summary>
        SubscriptionGraceStatus = 34,

        /* Downgrade */
        /// <summary>
        /// Downgrade mode
        /// </summary>
        DowngradeStatus = 35,
        /// <summary>
        /// Trial is in downgrade mode
        /// </summary>
        TrialDowngradeStatus = 36,
        /// <summary>
        /// Subscription is in downgrade mode
        /// </summary>
        SubscriptionDowngradeStatus = 37,

        /* Free */
        /// <summary>
        /// License valid
        /// </summary>
        FreeLicenseOk = 38,
        /// <summary>
        /// Reserve free license issued onto the machine
        /// </summary>
        FreeLicenseWaitActivationCritical = 39,
        /// <summary>
        /// Free reserve license can't be activated
        /// </summary>
        FreeLicenseActivationProblem = 40,
        /// <summary>
        /// Free reserve license is blocked onto the machine
        /// </summary>
        FreeLicenseBlocked = 41
    }
}
