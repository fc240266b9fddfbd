/*
 * Bit flags for KSN agreement. Any is (1 << 2) - 1 = 3, covering Ksn (1) and ExtendedKsn (2),
 * while Unknown stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum KsnAgreement
    {
        Unknown = 0,
        Ksn = 1 << 0,
        ExtendedKsn = 1 << 1,
        Any = (1 << 2) - 1
    }
}
