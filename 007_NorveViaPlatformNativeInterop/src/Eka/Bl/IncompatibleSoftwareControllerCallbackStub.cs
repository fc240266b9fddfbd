/*
 * Opaque 24-byte value mirroring a native C++ class; the single Int64 field only sets 8-byte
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
    internal struct IncompatibleSoftwareControllerCallbackStub
    {
        Int64 data;
    }
}
