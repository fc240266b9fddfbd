/*
 * Opaque 24-byte value for a native C++ class; Size gives the length, the Int64 field 8-byte
 * alignment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct ZalsalioDataShareUpdateEventsStub
    {
        Int64 data;
    }
}
