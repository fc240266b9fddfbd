/*
 * Reserves an opaque 32-byte native type; only its first eight bytes are declared as a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct NativeBlock32B
    {
        private long _data;
    }
}
