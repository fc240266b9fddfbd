/*
 * Declares two opaque native-layout blocks of 96 and 64 bytes, each 8-byte aligned and flagged as
 * holding data that might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ui.tray
{
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SerializableSubMenuContent
    {
        private long storage;
    }

    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct SubMenuItem
    {
        private long storage;
    }
}
