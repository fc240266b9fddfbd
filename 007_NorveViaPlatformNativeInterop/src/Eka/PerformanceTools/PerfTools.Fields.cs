using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    // The fields of the performance tools records (PerfTools.cs) that their Equals compares besides
    // the one each record reads itself at 0. The native layouts give no offsets: they are inferred,
    // fields in the order that Equals names them after the first; a flag takes 1 byte, a count 4, a
    // native character buffer 32, a vector 16. Texts are read as the record's own first text is read.

    public partial class DiskSpaceNotificationSettings
    {
        /// <summary>A new native record, as the disk space notification settings controller starts from.</summary>
        public DiskSpaceNotificationSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1828884769))
        {
        }

        public unsafe bool IsDuplicateFilesAutoScanEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    public partial class ShellLinkInfo
    {
        public unsafe string Arguments
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class StartupItemsUpdateData
    {
        public unsafe int DisabledCount
        {
            get { int result = *(int*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return result; }
            set { *(int*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }
    }

    public partial class RemovedFromCategoryInfo
    {
        public unsafe string CategoryName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 8)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class RemovedFilesData
    {
        public unsafe bool ToRecycleBin
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 16) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 16) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool IsAllFilesSelected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 17) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 17) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe int FilesCount
        {
            get { int result = *(int*)((byte*)GetNativeValue() + 20); GC.KeepAlive(this); return result; }
            set { *(int*)((byte*)GetNativeValue() + 20) = value; GC.KeepAlive(this); }
        }
    }
}
