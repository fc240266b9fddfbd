using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using NorveVia.Platform.NativeInterop.Core.Interceptors;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceManager;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceManager.Internal;
using NorveVia.Platform.NativeInterop.Eka.UI;
using NorveVia.Platform.NativeInterop.Enums.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Enums.ApplicationSettings.Entities.ConfigEntities;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Eka.NativeServices;
// ReSharper disable All
#pragma warning disable CS1591
#nullable enable
#pragma warning disable 0108
namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3746058857u)]
    public unsafe interface IProductLicensing : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool CheckLicenses(ref CheckLicensesResult checkLicensesResult);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool RevokePrimaryLicense(InstallMode installMode);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool RevokeSecondaryLicense(uint instanceIndex, InstallMode installMode);
        ResultCode GetLicensesInfo(ref CheckLicensesInfo checkLicensesInfo);
        ResultCode AddLicense(string activationCode, global::System.Collections.Generic.IList<byte> licenseBuffer, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool substituteActive, ref CheckLicensesResult checkLicensesResult, SimulateInfoT simulate);
        ResultCode RefreshPrimaryLicense(ref CheckLicensesResult checkLicensesResult);
        ResultCode RefreshSecondaryLicense(uint instanceIndex, ref CheckLicensesResult checkLicensesResult);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SimulatePrimaryLicense(ref CheckLicensesResult checkLicensesResult);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool SimulateSecondaryLicense(uint instanceIndex, ref CheckLicensesResult checkLicensesResult);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetActivationCodeType(string activationCode, ref ActivationCodeType type);
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool DisableTrialPeriod();
    }
    public enum InstallMode : uint
    {
        UNKNOWN = 0,
        ACTIVATE = 1,
        RESERVE = 2,
    }
    public enum InvalidReason : uint
    {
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
    }
    public enum KeyAdditionalInfoScheme : uint
    {
        Undefined = 4294967295,
        Reserved = 0,
        BestBuy = 1,
    }
    public enum KeyType : uint
    {
        Unknown = 0,
        Beta = 1,
        Trial = 2,
        Test = 3,
        OEM = 4,
        Commercial = 5,
        Subscription = 6,
        SubscriptionProtection = 7,
    }
    public enum LicenseFormat : uint
    {
        Unknown = 0,
        Key = 1,
        Ticket = 2,
    }
    public enum ProtectionLevel : uint
    {
        Unknown = 0,
        NoProtection = 1,
        LimitedProtection = 2,
        FullProtection = 3,
    }
    public enum SimulationSource : uint
    {
        Gui = 0,
        Nagent = 1,
    }
    public enum SubscriptionExpirationDateType : uint
    {
        Unknown = 0,
        Undefined = 1,
        Unlimited = 2,
        Limited = 3,
        Suspended = 4,
    }
    public enum SubscriptionState : uint
    {
        Unknown = 0,
        Active = 1,
        Paused = 2,
        SoftCancelled = 3,
        HardCancelled = 4,
    }
    public enum SubscriptionStateReason : uint
    {
        Undefined = 0,
        ProviderInitiated = 1,
        CreditCardAuthFailed = 2,
        CustomerInitiated = 3,
        CreditCardAuthSuccess = 4,
    }
    public enum SubscriptionStatus : uint
    {
        SsNotSubscriptionLicense = 0,
        SsExpDateUnknown = 1,
        SsHasExpDateActivated = 2,
        SsHasExpDateProlonged = 3,
        SsHasExpDateCanceled = 4,
        SsUnlimitedActivated = 5,
        SsUnlimitedProlonged = 6,
        SsGracePeriod = 7,
        SsExpired = 8,
        SsNotYetSuspended = 9,
        SsSuspended = 10,
        SsUnlimitedResumed = 11,
    }
    public enum SupportedFunctionality : uint
    {
        SupportedFunctionalityBasic = 1,
        SupportedFunctionalityStandart = 2,
        SupportedFunctionalityAdvanced = 3,
        SupportedFunctionalityEdrOptimum = 4,
        SupportedFunctionalityEdrExpertCloud = 5,
        SupportedFunctionalityStandartAdvanced = 6,
        SupportedFunctionalityEdrKata = 7,
        SupportedFunctionalityMdr = 8,
        SupportedFunctionalityKicsForNetworks = 9,
        SupportedFunctionalitySecurityAudit = 10,
    }
    public enum UpdaterLevel : uint
    {
        Unknown = 0,
        NoUpdates = 1,
        UpdateBlacklistFirst = 2,
        FullUpdate = 3,
    }
}
