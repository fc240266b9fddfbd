/*
 * Selects which storage a license is installed into, active or reserved. Zero means no target.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// License installation target.
    /// </summary>
    public enum LicenseInstallationTarget : uint
    {
        None = 0,

        ActiveStorage = 1,

        ReservedStorage = 2
    }
}
