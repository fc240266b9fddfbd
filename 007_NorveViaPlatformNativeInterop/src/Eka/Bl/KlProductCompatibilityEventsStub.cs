/*
 * Opaque 24-byte image of a native C++ class; Size fixes the length and the Int64 sets alignment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct KlProductCompatibilityEventsStub
    {
        Int64 data;
    }
}
