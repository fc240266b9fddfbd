/*
 * Bit flags for the always-disabled condition. Unknown is zero, and Any is (1 << 2) - 1 = 3, which
 * is None | FeatureDisabled.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum AlwaysDisabledFlags
    {
        Unknown = 0,
        None = 1 << 0,
        FeatureDisabled = 1 << 1,
        Any = (1 << 2) - 1
    }
}
