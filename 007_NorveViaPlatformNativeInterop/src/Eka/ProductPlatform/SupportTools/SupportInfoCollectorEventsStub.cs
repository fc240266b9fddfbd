/*
 * Opaque 24-byte block for a native C++ object; its long field only sets 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    [StructLayout ( LayoutKind.Sequential, Size = 24 )]
    [NativeCppClass]
    internal struct SupportInfoCollectorEventsStub
    {
        private long alignmentMember;
    }
}
