/*
 * Native C++ class kept as a 24-byte opaque value; the Int64 field sets its alignment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct LicenseManagerEventsStub
    {
        Int64 data;
    }
}
