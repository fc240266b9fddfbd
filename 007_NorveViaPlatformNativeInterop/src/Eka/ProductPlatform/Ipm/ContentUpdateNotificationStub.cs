/*
 * An opaque 24-byte block for a native C++ object; its one long field exists only to give 8-byte
 * alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [StructLayout ( LayoutKind.Sequential, Size = 24 )]
    [NativeCppClass]
    internal struct ContentUpdateNotificationStub
    {
        private long alignmentMember;
    }
}
