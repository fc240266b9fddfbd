/*
 * Opaque 8-byte native value type; its single long field fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ISubscriptionController
    {
        private long _data;
    }
}
