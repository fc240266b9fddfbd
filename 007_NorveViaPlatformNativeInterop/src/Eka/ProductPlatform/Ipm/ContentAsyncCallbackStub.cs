/*
 * Reserves an opaque 24-byte block standing for a native C++ object. The single long field only
 * forces 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [StructLayout ( LayoutKind.Sequential, Size = 24 )]
    [NativeCppClass]
    internal struct ContentAsyncCallbackStub
    {
        private long alignmentMember;
    }
}
