/*
 * Bit flags for license objects. Any is (1 << 2) - 1 = 3, covering None (1) and
 * UserAccountsManualCheck (2), while Unknown stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum LicenseObjects
    {
        Unknown = 0,
        None = 1 << 0,
        UserAccountsManualCheck = 1 << 1,
        Any = (1 << 2) - 1
    }
}
