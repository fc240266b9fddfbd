/*
 * Bit flags for protection level. HasProtection is Full | Limited | Downgrade = 7 and
 * FullAndLimited is 3. Any is 15, which also includes NoProtection (8).
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum ProtectionLevel
    {
        Unknown = 0,
        Full = 1 << 0,
        Limited = 1 << 1,
        Downgrade = 1 << 2,
        NoProtection = 1 << 3,
        HasProtection = Full | Limited | Downgrade,
        FullAndLimited = Full | Limited,
        Any = (1 << 4) - 1
    }
}
