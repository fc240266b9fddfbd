/*
 * Bit flags for updater level, from Full (1) through NoUpdates (8). Any is (1 << 4) - 1 = 15, with
 * all four bits set.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum UpdaterLevel
    {
        Unknown = 0,
        Full = 1 << 0,
        Downgrade = 1 << 1,
        BlackListOnly = 1 << 2,
        NoUpdates = 1 << 3,
        Any = (1 << 4) - 1
    }
}
