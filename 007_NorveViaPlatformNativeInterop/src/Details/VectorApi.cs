/*
 * Public opaque 48-byte native value type; only its first eight bytes are declared, so managed
 * code cannot read its remaining contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    public struct VectorApi
    {
        private long _data;
    }
}
