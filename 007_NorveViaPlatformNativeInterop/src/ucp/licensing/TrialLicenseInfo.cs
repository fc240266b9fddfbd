/*
 * Reserves an opaque 56-byte, 8-byte-aligned native block that is flagged as holding data that
 * might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ucp.licensing
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct TrialLicenseInfo
    {
        private long storage;
    }
}
