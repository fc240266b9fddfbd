/*
 * Reserves 24 bytes for a native C++ class object; Size sets the length, beyond the one 8-byte
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct InteractiveIncompatibleSoftwareScannerLauncherStub
    {
        Int64 data;
    }
}
