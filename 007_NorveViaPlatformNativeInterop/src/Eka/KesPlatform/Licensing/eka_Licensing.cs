/*
 * Describes licensing for the native product platform. Enums cover key types, invalid reasons,
 * subscription states and a bit-mask licensing state. IProductLicensing is the command side: it
 * checks, adds, refreshes, simulates and revokes licences, either for the primary slot or for a
 * secondary slot named by a string. Six of its methods take a CheckLicensesResult by ref for the
 * outcome. ILicenseStateEvents is the notification side and is handed a CheckLicensesResult on
 * each change. LicenseStateEventsStub is a 24-byte native C++ layout declared alongside them.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;

    /// <summary>
    /// Size makes the struct 24 bytes long despite its single 8-byte field, so marshalling and
    /// interop see 24 bytes, not 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct LicenseStateEventsStub {
        long agcm;
    }

    /// <summary>
    /// Unknown is 0, so a default-initialised variable passed to GetActivationCodeType by ref
    /// starts out as Unknown.
    /// </summary>
    public enum ActivationCodeType : uint {
        Unknown = 0,
        Activation10 = 1,
        Activation20 = 2
    }

    public enum ApplicationInfoType : uint {
        Unknown = 0,
        ApplicationInfo = 1,
        ComponentInfo = 2
    }

    /// <summary>
    /// Values rise from NoFeatures (1) to Full (4) as more functionality remains. Unknown is 0 and
    /// sits below every real level, so an ordered comparison has to treat it separately.
    /// </summary>
    public enum ExpirationFunctionalityLevel : uint {
        Unknown = 0,
        NoFeatures = 1,
        FunctionWithoutUpdates = 2,
        Limited = 3,
        Full = 4
    }

    /// <summary>
    /// Values run from 0 to 31 with no gaps. Valid (1) is itself a member, so a field of this type
    /// can report success as well as a failure reason, and 0 is Unknown.
    /// </summary>
    public enum InvalidReason : uint {
        Unknown = 0,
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
        GracePeriod = 17,
        Suspended = 18,
        SubscriptionAsReserved = 19,
        LicenseCountLimitExceeded = 20,
        ReinstallProduct = 21,
        LicenseOnlyForMigration = 22,
        BlackListGrace = 23,
        NoLicense = 24,
        KeyAndLicenseObjectsDontMatchButWithSubset = 25,
        TimeRollBackIsDetected = 26,
        IricKeyFunctionalityLevelChanged = 27,
        InvalidReason_DateCheck_EndOfGraceReached = 28,
        InvalidReasonAttemptTrialAfterCommercial = 29,
        InvalidReason_MwsExists = 30,
        // The key is blocked by the web licensing service (the KES licence actions offer the updater for it; appended,
        // no value is given anywhere, so the next free value).
        InvalidReasonBlockedByWebSpp = 31
    };

    public enum KeyAdditionalInfoScheme : uint {
        /// <summary>
        /// Undefined is 0xffffffff, the largest uint, so it can't collide with the small scheme
        /// numbers. A zero value reads as Reserved, not as Undefined.
        /// </summary>
        Undefined = 0xffffffff,
        Reserved = 0,
        BestBuy = 1
    }

    /// <summary>
    /// NONE is 10 while Unknown is 0, so a default value of this enum reads as Unknown, not NONE.
    /// </summary>
    public enum KeyType : uint {
        Unknown = 0,
        Beta = 1,
        Trial = 2,
        Test = 3,
        OEM = 4,
        Commercial = 5,
        Subscription = 6,
        SubscriptionProtection = 7,
        UNLIMITED_SUBSCRIPTION = 8,
        TEST_UNLIMITED_SUBSCRIPTION = 9,
        NONE = 10
    };

    public enum LicenseFormat : uint {
        Unknown = 0,
        Key = 1,
        Ticket = 2
    };

    /// <summary>
    /// No member is 0 and values run from 1 to 25 with no gaps, so default(SupportedFunctionality)
    /// has no name and formats as its number.
    /// </summary>
    public enum SupportedFunctionality : uint {
        SupportedFunctionalityBasic = 1,
        SupportedFunctionalityStandart = 2,
        SupportedFunctionalityAdvanced = 3,
        SupportedFunctionalityEdrOptimum = 4,
        SupportedFunctionalityEdrExpertCloud = 5,
        SupportedFunctionalityStandartAdvanced = 6,
        SupportedFunctionalityEdrKata = 7,
        SupportedFunctionalityMdr = 8,
        SupportedFunctionalityKuma = 9,
        SupportedFunctionalityKicsProtection = 10,
        SupportedFunctionalityKicsSecurityControls = 11,
        SupportedFunctionalityKicsForNetworks = 12,
        SupportedFunctionalitySecurityAudit = 13,
        SupportedFunctionalityEdrOptimumTier1 = 14,
        SupportedFunctionalitySiem = 15,
        SupportedFunctionalityNdr = 16,
        SupportedFunctionalityMxdr = 17,
        SupportedFunctionalityKhcs = 18,
        ManagementConsole = 19,
        EnterpriseConsole = 20,
        CloudInfrastructureManagementCenter = 21,
        KeyWitness = 22,
        KatasPlatformSupport = 23,
        SF_Servers = 24,
        SF_Ksvla = 25
    }

    /// <summary>
    /// A bit mask in which each member except EKeyOk owns one distinct bit, so several states
    /// combine with OR: for example, EKeyTrial | EKeyGracePeriod = 1 | 8 = 9. EKeyOk (0) means no
    /// bit is set, so HasFlag(EKeyOk) is true for every value and can't test for it; compare with
    /// == instead.
    /// </summary>
    public enum LicensingState : uint {
        EKeyOk = 0,                                 // License OK
        EKeyTrial = 1 << 0,                         // Trial key active
        ELicenseNotificationWarning = 1 << 1,       // License information warning
        ENonSubscriptionKeyWillBeExpired = 1 << 2,  // Simple (not subscription) key will be expired in less than one month
        EKeyGracePeriod = 1 << 3,                   // Grace period
        ENonSubscriptionKeyAboutExpiration = 1 << 4,// Support license expires in less than 10 days
        EKeyExpired = 1 << 5,                       // Key expired
        EKeyTrialExpired = 1 << 6,                  // Trial key expired
        EKeyBlocked = 1 << 7,                       // Key is blocked
        ENoKeys = 1 << 8,                           // No keys installed or key was not installed
        EKeyInvalid = 1 << 9,                       // Invalid key
        EKeyLimited = 1 << 10,                      // Restricted functionality key
        ELicenseNotificationCritical = 1 << 11,     // License information critical
        ESubscriptionUpdateFailed = 1 << 12,        // Subscription key update failed
        EKeyWaitPreinstalledCodeActivationCritical = 1 << 13,// Wait for automatic activation of preinstalled code
        EKeySuspended = 1 << 14,                    // Key is suspended
        EKeyWaitReservedActivationCritical = 1 << 15,// Used key needs activation
        EKeyReservedActivationProblem = 1 << 16,    // Issue on server response to reserved code activation request
        EKeyInvalidReservedCode = 1 << 17,			// Used key is invalid
        EKeyWaitReservedActivationInfo = 1 << 18,   // Used reserved key needs activation
        ELicenseNotificationInfo = 1 << 19,         // License information info
        EKeyWaitPreinstalledCodeActivationInfo = 1 << 20,// Waiting for preinstalled code activation
        EKeyPreinstalledCodeActivationProblem = 1 << 21,// Preinstalled code activation failed
        EKeyBlackListGracePeriod = 1 << 22,         // Blacklist-grace period
        EKeyLicenseDeleted = 1 << 23,               // Actual license (or reserved) was deleted
        EKeyProtectionDisabledByWSC = 1 << 24,      // Protection was disabled by actual license after add action
        EKeyWaitReservedActivation = 1 << 25,       // Used key needs activation
        LicensingStateChangeTrialAfterCommercial = 1 << 26,
        Licensing_LimitExceeded_KeyStillValid = 1 << 27,
        LicensingStateBaseWillExpire = 1 << 28,
        LicensingReservedCommercial = 1 << 29,
        LicensingReservedSubscription = 1 << 30,
        /// <summary>
        /// The 1u suffix is required: 1 &lt;&lt; 31 as an int is -2147483648, which a uint enum
        /// can't take as a constant, whereas 1u &lt;&lt; 31 is 2147483648.
        /// </summary>
        LicensingBeta = 1u << 31
    }

    public enum ProtectionLevel : uint {
        Unknown = 0,
        NoProtection = 1,
        LimitedProtection = 2,
        FullProtection = 3
    }

    /// <summary>
    /// Gui is 0, so an unset source reads as Gui.
    /// </summary>
    public enum SimulationSource : uint {
        Gui = 0,
        Nagent = 1,
        FromFile = 2
    }

    public enum SubscriptionExpirationDateType : uint {
        Unknown = 0,
        Undefined = 1,
        Unlimited = 2,
        Limited = 3,
        Suspended = 4,
        APP_COMPONENTS_EXPIRATION_DATES_ARE_PRESENT = 5,
        NoResources = 6,
        Date = 7,
        Days = 8,
        UnderStandardTerms = 9,
        UnderSpecifiedAutoRenewal = 10,
        UnderStandardAutoRenewal = 11
    }

    public enum SubscriptionState : uint {
        Unknown = 0,
        Active = 1,
        Paused = 2,
        SoftCancelled = 3,
        HardCancelled = 4
    }

    public enum SubscriptionStateReason : uint {
        Undefined = 0,
        ProviderInitiated = 1,
        CreditCardAuthFailed = 2,
        CustomerInitiated = 3,
        CreditCardAuthSuccess = 4
    }

    /// <summary>
    /// These are sequential codes from 0 to 11, not bits, so values aren't combined.
    /// SsNotSubscriptionLicense (0) is the default.
    /// </summary>
    public enum SubscriptionStatus : uint {
        SsNotSubscriptionLicense = 0,               // Not subscription license
        SsExpDateUnknown = 1,                       // Expiration date is not set
        SsHasExpDateActivated = 2,
        SsHasExpDateProlonged = 3,
        SsHasExpDateCanceled = 4,
        SsUnlimitedActivated = 5,
        SsUnlimitedProlonged = 6,
        SsGracePeriod = 7,
        SsExpired = 8,
        SsNotYetSuspended = 9,
        SsSuspended = 10,
        SsUnlimitedResumed = 11
    }

    public enum UpdaterLevel : uint {
        Unknown = 0,
        NoUpdates = 1,
        UpdateBlacklistFirst = 2,
        FullUpdate = 3,
        Silent = 4,
        Unlimited = 5
    }

    /// <summary>
    /// Receives a CheckLicensesResult as a plain argument on each call, unlike the
    /// IProductLicensing methods, which take it by ref.
    /// </summary>
    [Interface(Id = 3723350169)]
    public interface ILicenseStateEvents : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool
        OnChange(CheckLicensesResult checkLicensesResult);
    }

    /// <summary>
    /// Results come in two styles: some methods return a one-byte bool and others a ResultCode, so
    /// each has to be checked in its own form.
    /// </summary>
    [Interface(Id = 3484082610)]
    public interface IProductLicensing : IUnknownInterface, IDisposable {
        /// <summary>
        /// Passed by ref, so the callee can write the outcome into the caller's variable instead of
        /// returning it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool CheckLicenses(ref CheckLicensesResult checkLicensesResult);
        [return: MarshalAs(UnmanagedType.U1)] bool RevokePrimaryLicense(LicenseCell licenseCell);
        /// <summary>
        /// Unlike RevokePrimaryLicense, this variant names its slot with a slotId string. The
        /// Refresh and Simulate pairs follow the same primary/secondary pattern.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool RevokeSecondaryLicense(string slotId, LicenseCell licenseCell);
        ResultCode GetLicensesInfo(ref CheckLicensesInfo checkLicensesInfo);
        /// <summary>
        /// substituteActive is an input marshalled as one byte, matching the U1 convention of the
        /// bool returns, and the ref result lets the callee report the state after the add.
        /// </summary>
        ResultCode AddLicense(string activationCode, IList<byte> licenseBuffer, [MarshalAs(UnmanagedType.U1)]bool substituteActive, ref CheckLicensesResult checkLicensesResult, SimulateInfoT simulate);
        ResultCode RefreshPrimaryLicense(ref CheckLicensesResult checkLicensesResult);
        ResultCode RefreshSecondaryLicense(string slotId, ref CheckLicensesResult checkLicensesResult);
        [return: MarshalAs(UnmanagedType.U1)] bool SimulatePrimaryLicense(ref CheckLicensesResult checkLicensesResult);
        [return: MarshalAs(UnmanagedType.U1)] bool SimulateSecondaryLicense(string slotId, ref CheckLicensesResult checkLicensesResult);
        [return: MarshalAs(UnmanagedType.U1)] bool GetActivationCodeType(string activationCode, ref ActivationCodeType type);
        [return: MarshalAs(UnmanagedType.U1)] bool DisableTrialPeriod();
    }
}
