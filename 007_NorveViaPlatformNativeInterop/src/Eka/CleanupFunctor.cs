/*
 * Opaque 8-byte native value type; its single long field fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CleanupFunctor
    {
        private long _data;
    }
}
