/*
 * Native C++ class held as an opaque 24-byte block; its Int64 field gives 8-byte alignment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct IpmBriefStateEventsStub
    {
        Int64 data;
    }
}
