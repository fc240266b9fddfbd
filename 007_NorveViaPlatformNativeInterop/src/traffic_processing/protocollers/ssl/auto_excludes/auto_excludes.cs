/*
 * Declares two opaque blocks that match native C++ types, sized 24 and 48 bytes; each field's type
 * sets the alignment, 4 and 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.protocollers.ssl.auto_excludes
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct AutoExcludeDelaySettings
    {
        private int storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct Settings
    {
        private long storage;
    }
}
