/*
 * Declares opaque blocks whose sizes mirror native C++ types; managed code can only copy or pass
 * them whole, and each single field sets the alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ui
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ISkinStorageApplier
    {
        /// <summary>
        /// Eight bytes, exactly the size of the long field, so no extra space is reserved.
        /// </summary>
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct UiSkinSettings
    {
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 240)]
    [UnsafeValueType]
    internal struct WifiAccessPointInfo
    {
        private long storage;
    }

    /// <summary>
    /// 12 bytes with an int field is three ints' worth, so 4-byte alignment leaves no padding in
    /// arrays.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WifiChannel
    {
        private int storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WifiRange
    {
        private int storage;
    }

    [UnsafeValueType]
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    internal struct WlanAdapterInfo
    {
        private long storage;
    }
}
