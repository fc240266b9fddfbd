/*
 * Bit flags for EULA state. Any is (1 << 2) - 1 = 3, covering Accepted (1) and NotAccepted (2),
 * while Unknown stays 0.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureAvailability
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EulaState
    {
        Unknown = 0,
        Accepted = 1 << 0,
        NotAccepted = 1 << 1,
        Any = (1 << 2) - 1
    }
}
