/*
 * Reserves an opaque 56-byte native type; its one declared long covers only the first eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct Char8StringHolder
    {
        private long _data;
    }
}
