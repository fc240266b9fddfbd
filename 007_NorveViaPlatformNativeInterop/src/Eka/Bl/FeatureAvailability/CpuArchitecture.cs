/*
 * Bit flags for CPU architecture. Any is (1 << 2) - 1 = 3, covering Arm (1) and X8664 (2), while
 * Unknown stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum CpuArchitecture
    {
        Unknown = 0,
        Arm = 1 << 0,
        X8664 = 1 << 1,
        Any = (1 << 2) - 1
    }
}
