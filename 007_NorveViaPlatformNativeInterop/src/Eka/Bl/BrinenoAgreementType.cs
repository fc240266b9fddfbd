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
    }
}
