/*
 * Bit flags for license presence. Any is (1 << 2) - 1 = 3, covering Exists (1) and NotExists (2),
 * while Unknown stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum LicenseExists
    {
        Unknown = 0,
        Exists = 1 << 0,
        NotExists = 1 << 1,
        Any = (1 << 2) - 1
    }
}
