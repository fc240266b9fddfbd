/*
 * Declares three opaque native-layout blocks of 64, 80 and 136 bytes, each aligned to 8 bytes by
 * one long field; the first two are flagged as holding data that might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace wifi_protection
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [UnsafeValueType]
    internal struct ConnectToNetworkEvent
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IgnoreUnsecureNetworkInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 136)]
    [NativeCppClass]
    internal struct TaskSettings
    {
        private long storage;
    }
}
