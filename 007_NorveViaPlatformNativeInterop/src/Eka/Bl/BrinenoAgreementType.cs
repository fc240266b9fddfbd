using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Values are fixed for the native side, and LiteExtended (4) comes after the combined value 3.
    /// </summary>
    public enum BrinenoAgreementType : uint
    {
        None = 0,
        Lite = 1,
        BrinenoIntegration = 2,
        LicenseRestrictionsAndBrinenoIntegration = 3,
        LiteExtended = 4,

        // Other spellings that callers use for the members above: the acceptance priorities of the
        // activation steps (RU < CE < KZ, RU shown as RUL when the extended lite agreement is
        // needed), "no desired type" and the full/lite chat types.
        Undefined = None,
        Unknown = None,
        RU = Lite,
        CE = BrinenoIntegration,
        KZ = LicenseRestrictionsAndBrinenoIntegration,
        RUL = LiteExtended,
        Extended = LiteExtended,
        Free = LiteExtended,
        MyDaldarioLite = Lite,
        Full = BrinenoIntegration,
        MyDaldario = BrinenoIntegration,
        FullWithLicenseBinding = LicenseRestrictionsAndBrinenoIntegration,

        // Names callers use with no known equal: next free values.
        MyDaldarioConnection = 5,
        GenericLicense = 6,
        MyDaldarioWithNoUpdates = 7,
        Login = 8,
        Registration = 9,
        Company = 10,
        Reseller = 11,
        Purchased = 12,
        Pbam = 13,
        EulaBase = 14,
        LicenseShareDeviceNoPurchaseRequired = 15,
        DeviceShare = 16,
        EnterpriseServicesAgreement = 17,
        ConsumerAgreement = 18,
        LicensingBrinenoEulaAndLicensingBrinenoSlaForLicenseOwner = 19,
        WithoutUi = 20,
        WithUcp = 21,
        AccountBased = 22,
        AccountBound = 23,
        TrialLicenses = 24,
        // The accepted BRINENO agreement as BrinenoAgreementsManager tells it apart (account-based or not).
        BrinenoAndKesAb = 25,
        CurrentBrineno = 26,
        AssistanceInProduct = 27,
    }
}
