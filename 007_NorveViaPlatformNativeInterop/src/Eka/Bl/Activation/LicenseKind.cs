/*
 * Enumerates two license kinds, active and reserved, stored as 32-bit unsigned values.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public enum LicenseKind : uint
    {
        Active = 0,
        Reserved = 1
    }
}
