/*
 * Bit flags for product-specific functionality. Any is (1 << 6) - 1 = 63, covering the six
 * features. NotSpecified is 1 << 30 and lies outside Any, so a test against Any does not match it.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum ProductSpecificFunctionality
    {
        Unknown = 0,
        EDROptimum = 1 << 0,
        EDRExpertOnPrem = 1 << 1,
        EDRCloud = 1 << 2,
        WebControl = 1 << 3,
        DiskEncryption = 1 << 4,
        RootCauseAnalysis = 1 << 5,
        Any = (1 << 6) - 1,
        NotSpecified = 1 << 30
    }
}
