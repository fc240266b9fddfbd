/*
 * Declares opaque blocks that mirror the byte sizes of native C++ types; managed code can copy or
 * pass them but can read no members. Several are flagged as holding data that might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace updater
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct KISSettingsBase
    {
        /// <summary>
        /// Thirty-two bytes, four times the size of the long field.
        /// </summary>
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 120)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct KISSource
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 136)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct KISUpdateSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct ProgressInfo
    {
        /// <summary>
        /// 16 bytes at 4-byte alignment is four ints' worth, so the int field covers only the first
        /// quarter.
        /// </summary>
        private int storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Source
    {
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [UnsafeValueType]
    internal struct TaskSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct UpdateSettings
    {
        private long storage;
    }
}
