/*
 * Declares opaque value types that match the sizes of native C++ types, from 8 to 1152 bytes. Each
 * holds a single long or int field that sets 8- or 4-byte alignment, and the Size attribute
 * reserves the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace watchdog.patch_management
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [UnsafeValueType]
    internal struct AgreementInfo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 96)]
    [NativeCppClass]
    internal struct ApprovedPatchesData
    {
        private long storage;
    }

    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    internal struct AvailablePatchInfo
    {
        /// <summary>
        /// 36 bytes is nine ints, so the 4-byte alignment of the int field lets arrays of this
        /// struct pack with no gaps.
        /// </summary>
        private int storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct AvailablePatchesData
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 400)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct BasesDownloadSettings
    {
        private long storage;
    }

    /// <summary>
    /// Eight bytes, exactly the size of its long field, as with the writer below.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IKsnApprovalStorageReader
    {
        private long storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IKsnApprovalStorageWriter
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 88)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct KsnAgreementInfo
    {
        private long storage;
    }

    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 1152)]
    [NativeCppClass]
    internal struct PatchInfo
    {
        /// <summary>
        /// These 1152 bytes are 144 longs, and the one field names only the first eight.
        /// </summary>
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 288)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SecurityCenterInfo
    {
        private long storage;
    }
}
