/*
 * Declares two opaque native-layout blocks of 32 and 48 bytes, each aligned to 8 bytes by a single
 * long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ucp.marketplace
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct AggregatedLicenseInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct LicenseInfo
    {
        private long storage;
    }
}
