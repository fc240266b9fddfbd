/*
 * Reserves an opaque 24-byte native type; only its first eight bytes are declared as a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct StructApi
    {
        private long _data;
    }
}
