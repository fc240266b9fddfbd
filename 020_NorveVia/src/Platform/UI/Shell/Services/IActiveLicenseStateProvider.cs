using System;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// Explains why a license is blocked. NotBlocked is the default value, so a zero-initialised
    /// field reads as not blocked.
    /// </summary>
    public enum LicenseBlockReason
    {
        NotBlocked,
        CommercialLicenseBlocked,
        SubscriptionLicenseBlocked,
        FreeLicenseBlocked,
        MasterRemovedHisAccount,
        MasterUnboundLicenseFromHisAccount,
        MasterUnboundLicenseFromService,
        MasterUnboundLicenseFromYourAccount,
        UserUnboundLicenseFromService,
        UserUnboundLicenseFromAccount,
        // Reasons the active-licence provider reports; not pinned by the code: the next free values.
        Unknown,
        AnotherLicenseActivated,
        Blocked,
        RealTimeProtectionTurnedOff,
        Expired,
        TicketExpired,
        NotFinalSubscriptionStatus,
        MobileApp,
        Subscription
    }

    /// <summary>
    /// License state
    /// </summary>
    public enum LicenseState
    {
        /// <summary>
        /// No activation required - Waiting for activation start
        /// </summary>
        SubscriptionActiveExpirationDateUnknown,

        /// <summary>
        /// Subscription active and valid
        /// </summary>
        SubscriptionActive,

        /// <summary>
        /// Subscription active, but expired
        /// </summary>
        SubscriptionExpired,

        /// <summary>
        /// Subscription is suspended - grace period is over
        /// </summary>
        SubscriptionSuspended,

        /// <summary>
        /// No activation required - Activation failed
        /// </summary>
        SubscriptionUpdateFailed,

        /// <summary>
        /// No activation required - Blocked
        /// </summary>
        SubscriptionBlocked,

        /// <summary>
        /// No activation required - Limited
        /// </summary>
        SubscriptionLimited,

        /// <summary>
        /// No activation required - Not installed, Subscription key/ticket is not in KSDE
        /// </summary>
        SubscriptionProblems,

        /// <summary>
        /// Waiting for activation - No activation code provided
        /// </summary>
        NoActivationCodeProvided,

        /// <summary>
        /// Not relevant
        /// </summary>
        LicenseActive,

        /// <summary>
        /// Not relevant
        /// </summary>
        LicenseExpired,

        /// <summary>
        /// Not relevant
        /// </summary>
        LicenseProblems,

        /// <summary>
        /// Not relevant
        /// </summary>
        LicenseBlocked,

        /// <summary>
        /// Not relevant
        /// </summary>
        LicenseLimited,

        /// <summary>
        /// Waiting for activation - Preinstalled code isn't activated
        /// </summary>
        PreinstalledCodeAvailable,

        /// <summary>
        /// Waiting for activation - Timeout
        /// </summary>
        WaitCodeActivationInfo,

        /// <summary>
        /// Waiting for activation - License is expired or larger than the solution 's tasks
        /// </summary>
        WaitCodeActivationCritical,

        /// <summary>
        /// Waiting for activation - Preinstalled code activation failed
        /// </summary>
        PreinstalledCodeActivationProblem,

        /// <summary>
        /// License expired, but grace period is active and the solution tasks are limited
        /// </summary>
        GracePeriod,

        /// <summary>
        /// License expired, grace period is inactive and the solution tasks are limited. Same as grace period
        /// </summary>
        DowngradeMode,

        /// <summary>
        /// License expired, but grace period is active
        /// </summary>
        TrialGracePeriod,

        /// <summary>
        /// New state, Trial grace period with no functionality
        /// </summary>
        TrialDowngradeMode,

        /// <summary>
        /// Subscription expired, but grace period is active  and the solution tasks are limited
        /// </summary>
        SubscriptionGracePeriod,

        /// <summary>
        /// New state, Subscription grace period with no functionality
        /// </summary>
        SubscriptionDowngradeMode,

        /// <summary>
        /// New state, Free license active
        /// </summary>
        FreeLicense,

        /// <summary>
        /// State WaitingAutoSetup - Wait activation services. Used in Rus region for auto license aggregation
        /// </summary>
        WaitFreeActivationCritical,

        /// <summary>
        /// New state, Free activation failed
        /// </summary>
        FreeActivationProblem,

        /// <summary>
        /// Zalsalio subscription license was unbound client/service from account
        /// </summary>
        LicenseUnbound,

        /// <summary>
        /// Zalsalio subscription license was unbound from account
        /// </summary>
        SubscriptionUnbound,

        /// <summary>
        /// Subscription license was soft canceled because of billing issues
        /// </summary>
        SubscriptionSoftCanceled,

        /// <summary>
        /// Subscription license is Active, but will be Blocked soon (after grace period), because of billing issues
        /// </summary>
        SubscriptionActiveBillingFailure,

        /// <summary>
        /// Subscription license is Active, but will be LIMITED soon (after grace period), because of billing issues
        /// </summary>
        SubscriptionActiveBillingFailureTOO,

        // The states below are the ones the kis.ui.shell license snapshots and converters name
        // (InternalLicenseState, ReserveCodeState, ActiveLicenseStateProvider, ProductStateConversion).
        NoState,
        Absent,
        Active,
        InGraceMode,
        PreinstalledCodeActive,
        Expired,
        AdvanceLicensingRestrictedMode,
        Lncs,
        TooManyApps,

        // The states below are the ones ProductStateExtension, InternalLicenseStateProvider and
        // LicenseStateExtensions name that no member above means.
        GracePeriodWithOsActivationCode,
        DowngradeModeWithOsActivationCode,
        NotLicensed,
        NotBound,
        SubscriptionNotActivated,
        SubscriptionsSrvCertificateProblem,
        SubscriptionExpiredByNewKeyWithTrialOptOut,
        Blocked,
        NotActivatedGpBlocked,
        BlockedGpBlocked,
    }

    /// <summary>
    /// Read-only view of the current license. LicenseStateChanged and UpdaterLevelChanged notify
    /// consumers of changes, so callers re-read these properties when those events fire.
    /// </summary>
    public interface IActiveLicenseStateProvider
    {
        /// <summary>
        /// HasActiveLicense
        /// </summary>
        bool HasActiveLicense { get; }

        /// <summary>
        /// Returns true if auto activation is expected. In Rus license aggregation should appear and work
        /// </summary>
        bool IsAutoActivationExpected { get; }

        /// <summary>
        /// Returns current license state.
        /// </summary>
        LicenseState LicenseState { get; }

        /// <summary>
        /// Returns an unique identifier of currently used license.
        /// </summary>
        Guid LicenseId { get; }

        /// <summary>
        /// Shows state of preinstalled license.
        /// </summary>
        LicenseState PreinstalledCodeLicenseState { get; }

        /// <summary>
        /// One entry per product state reported for the license. Callers should handle an empty
        /// array.
        /// </summary>
        ProductState[] ProductStates { get; }

        /// <summary>
        /// Remaining grace-period days. This is unsigned, so it bottoms out at zero and never goes
        /// negative.
        /// </summary>
        uint GraceRemainingDays { get; }

        /// <summary>
        /// Remaining downgrade-mode days. Like the grace count it is unsigned and floors at zero.
        /// </summary>
        uint DowngradeRemainingDays { get; }

        DateTime LicenseCreationDate { get; }

        DateTime LicenseActivationDate { get; }

        /// <summary>
        /// Returns true if license has an expiration date.
        /// </summary>
        bool HasLicenseExpirationDate { get; }

        /// <summary>
        /// Meaningful only when HasLicenseExpirationDate is true. Check that flag before reading
        /// the date.
        /// </summary>
        DateTime LicenseExpirationDate { get; }

        /// <summary>
        /// Days till (or since) the license expiration
        /// </summary>
        int LicenseDaysTillExpiration { get; }

        /// <summary>
        /// Date the license was installed, which is kept separate from the creation and activation
        /// dates.
        /// </summary>
        DateTime LicenseInstallationDate { get; }

        DateTime LicenseActivationStoringDate { get; }

        /// <summary>
        /// Changes to this value raise UpdaterLevelChanged rather than LicenseStateChanged.
        /// </summary>
        UpdaterLevel UpdaterLevel { get; }

        ProtectionLevel ProtectionLevel { get; }

        InvalidReason InvalidReason { get; }

        uint LifespanInDays { get; }

        uint LicensePcCount { get; }

        string LicenseNumber { get; }

        KeyType KeyType { get; }

        /// <summary>
        /// Returns license tier.
        /// </summary>
        uint TierId { get; }

        /// <summary>
        /// Holds the preinstalled activation code in masked form, for display rather than for
        /// activation.
        /// </summary>
        string MaskedPreinstalledActivationCode { get; }

        /// <summary>
        /// metaprovider
        /// </summary>
        string ProviderUrl { get; }

        /// <summary>
        /// Gets id of sequence to which license ticket id belongs.
        /// </summary>
        string TicketSequenceId { get; }

        /// <summary>
        /// Gets license ticket id.
        /// </summary>
        string TicketId { get; }

        /// <summary>
        /// Returns AO serial number.
        /// </summary>
        uint KeySerial { get; }

        /// <summary>
        /// Subscription status from the licensing layer. It is a separate value from
        /// SubscriptionState.
        /// </summary>
        SubscriptionStatus SubscriptionStatus { get; }

        /// <summary>
        /// Returns subscription grace period length in days.
        /// </summary>
        uint SubscriptionToleranceDays { get; }

        /// <summary>
        /// Subscription license expiration type.
        /// </summary>
        ExpirationDateType SubscriptionExpirationDateType { get; }

        /// <summary>
        /// Returns true if license is valid.
        /// </summary>
        bool IsLicenseActive { get; }

        /// <summary>
        /// Returns true if license is expired.
        /// </summary>
        bool IsLicenseExpired { get; }

        /// <summary>
        /// Returns true if license is subscription license.
        /// </summary>
        bool IsSubscriptionLicense { get; }

        /// <summary>
        /// Returns true if license is limited subscription license.
        /// </summary>
        bool IsLimitedSubscriptionLicense { get; }

        /// <summary>
        /// Returns true if license AutoRenewal is enabled.
        /// </summary>
        bool IsAutorenewalLicense { get; }

        /// <summary>
        /// True for licenses that are ticket based.
        /// </summary>
        bool IsTicketBasedLicense { get; }

        /// <summary>
        /// Returns true if license is free, done by subscription final ticket/key.
        /// </summary>
        bool IsFinalSubscriptionKeyOrTicket { get; }

        /// <summary>
        /// Returns true if no license was added/aggregated by user and Sphere provides Free license.
        /// </summary>
        bool IsSaasFree { get; }

        /// <summary>
        /// Start of the ticket validity window, relevant when IsTicketBasedLicense is true.
        /// </summary>
        DateTime TicketValidFromDate { get; }

        /// <summary>
        /// End of the ticket validity window. It pairs with TicketValidFromDate.
        /// </summary>
        DateTime TicketValidToDate { get; }

        string CustomerName { get; }

        string PartnerName { get; }

        string PartnerCountry { get; }

        SubscriptionState SubscriptionState { get; }

        SubscriptionStateReason SubscriptionStateReason { get; }

        SaasTier SaasTier { get; }

        string LicenseOwner { get; }

        UcpAccountProfileInfo UcpAccountProfileInfo { get; }

        /// <summary>
        /// Reason the license is blocked, or NotBlocked when it is usable.
        /// </summary>
        LicenseBlockReason LicenseBlockReason { get; }

        bool IsSubscriptionTerm { get; }

        bool IsAccountBased { get; }

        // Indicates if provisioner/MSP license is used to act. We want to show specific messages in this case.
        bool IsXsp { get; }

        // Indicates if personal profile license is account-based and belongs to a subaccount
        bool IsSubAccount { get; }

        /// <summary>
        /// When this is true, MaximumNumberOfDevices does not cap the number of devices.
        /// </summary>
        bool IsUnlimitedDevicesCount { get; }

        /// <summary>
        /// Device limit for the license. It is signed while CurrentNumberOfDevices is unsigned, so
        /// compare them with a cast.
        /// </summary>
        int MaximumNumberOfDevices { get; }

        uint CurrentNumberOfDevices { get; }

        /// <summary>
        /// Runs the action once the provider has initialised, so callers do not read the properties
        /// before they hold data.
        /// </summary>
        void RunAfterInit(Action action);

        /// <summary>
        /// Raised whenever LicenseState or related license data changes.
        /// </summary>
        event EventHandler LicenseStateChanged;
        event EventHandler UpdaterLevelChanged;
    }
}
