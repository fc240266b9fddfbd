using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// Opaque 24-byte native block with an 8-byte field that gives it pointer alignment.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CancellableStub
    {
        private long _data;
        // The GCHandle of the managed object; offset 8 (after the native vtable) is inferred.
        internal long _Object;
    }
}
