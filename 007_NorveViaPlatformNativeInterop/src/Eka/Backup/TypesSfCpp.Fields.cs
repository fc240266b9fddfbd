using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    // The fields of the backup records (TypesSfCpp.cs) that their Equals and the backup views read.
    // The native layouts give no offsets: the layout is inferred from the callers, fields in the
    // order that Equals names them, after the fields TypesSfCpp.cs reads itself (at offset 0). A
    // native text takes 32 bytes, a time 8 (seconds since 1970, as Module1 converts them), a nested
    // settings record its NativeSize.

    public partial class StorageInfo
    {
        private const uint SettingsOffset = 120;

        /// <summary>
        /// A new native record, filled through the setters (the storage views make placeholders so).
        /// </summary>
        public StorageInfo()
        {
        }

        /// <summary>
        /// A copy of the record with its native contents (the storage strategies change a copy).
        /// </summary>
        public StorageInfo DeepCopy() => (StorageInfo)DeepCopyEkaStruct();

        internal StorageInfo(IStructHolder holder)
            : base(holder, 2289042517U)
        {
        }

        internal unsafe StorageInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2289042517U)
        {
        }

        public StorageType StorageType
        {
            get { StorageType result = m_holder.Read<StorageType>(96, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 96, 4); GC.KeepAlive(this); }
        }

        public StorageState StorageState
        {
            get { StorageState result = m_holder.Read<StorageState>(100, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 100, 4); GC.KeepAlive(this); }
        }

        public DateTime CreationTime
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(104, 8)); GC.KeepAlive(this); return result; }
            set { m_holder.Write(Module1.ToUnixSeconds(value), 104, 8); GC.KeepAlive(this); }
        }

        public OnlineStorageStatus OnlineStorageStatus
        {
            get { OnlineStorageStatus result = m_holder.Read<OnlineStorageStatus>(112, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 112, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The native result code of the storage's last operation.
        /// </summary>
        public int LastError
        {
            get { int result = m_holder.Read<int>(116, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 116, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// A view over the settings inside this record; the setter copies the value's fields in.
        /// </summary>
        public unsafe StorageAccessSettings AccessSettings
        {
            get
            {
                StorageAccessSettings result = new StorageAccessSettings(m_holder, (byte*)GetNativeValue() + SettingsOffset);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.AssignStorageAccessSettings((byte*)GetNativeValue() + SettingsOffset, (byte*)value.NativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe StorageBackupSettings BackupSettings
        {
            get
            {
                StorageBackupSettings result = new StorageBackupSettings(m_holder, (byte*)GetNativeValue() + SettingsOffset + StorageAccessSettings.NativeSize);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.AssignStorageBackupSettings((byte*)GetNativeValue() + SettingsOffset + StorageAccessSettings.NativeSize, (byte*)value.NativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }
    }

    public partial class BackupInfo
    {
        public string Id
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
        }

        public ulong Size
        {
            get { ulong result = m_holder.Read<ulong>(64, 8); GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// The SID of the user whose backup this is.
        /// </summary>
        public string OwnerSid
        {
            get { string result = m_holder.GetString(72, 32, 3); GC.KeepAlive(this); return result; }
        }
    }

    public partial class FileInfo
    {
        /// <summary>
        /// A new native record, filled through the setters (the restore tool makes one per file it lists).
        /// </summary>
        public FileInfo()
        {
        }

        public string Name
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
        }

        public string Extension
        {
            get { string result = m_holder.GetString(64, 32, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 64, 32); GC.KeepAlive(this); }
        }

        public ulong Size
        {
            get { ulong result = m_holder.Read<ulong>(96, 8); GC.KeepAlive(this); return result; }
        }

        public uint Attributes
        {
            get { uint result = m_holder.Read<uint>(104, 4); GC.KeepAlive(this); return result; }
        }

        public DateTime CreationTime
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(112, 8)); GC.KeepAlive(this); return result; }
        }

        public DateTime ModificationTime
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(120, 8)); GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// How many versions of the file the storage holds.
        /// </summary>
        public uint Versions
        {
            get { uint result = m_holder.Read<uint>(128, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 128, 4); GC.KeepAlive(this); }
        }

        public bool IsDeleted
        {
            get { bool result = m_holder.GetBool(132, 1, 8); GC.KeepAlive(this); return result; }
        }
    }

    public partial class FileHistoryEntry
    {
        public FileChange Change
        {
            get { FileChange result = m_holder.Read<FileChange>(0, 4); GC.KeepAlive(this); return result; }
        }

        public DateTime Snapshot
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(8, 8)); GC.KeepAlive(this); return result; }
        }

        public string RenamedFrom
        {
            get { string result = m_holder.GetString(16, 32, 2); GC.KeepAlive(this); return result; }
        }

        public string RenamedTo
        {
            get { string result = m_holder.GetString(48, 32, 3); GC.KeepAlive(this); return result; }
        }
    }

    public partial class StorageSize
    {
        /// <summary>
        /// A new native record, all sizes zero (the storage strategies set an empty size so).
        /// </summary>
        public StorageSize()
        {
        }

        public ulong FreeSize
        {
            get { ulong result = m_holder.Read<ulong>(8, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 8, 8); GC.KeepAlive(this); }
        }

        public ulong TotalSize
        {
            get { ulong result = m_holder.Read<ulong>(16, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 16, 8); GC.KeepAlive(this); }
        }
    }

    public partial class FileTreeNode
    {
        public long ParentId
        {
            get { long result = m_holder.Read<long>(8, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 8, 8); GC.KeepAlive(this); }
        }

        public long Size
        {
            get { long result = m_holder.Read<long>(16, 8); GC.KeepAlive(this); return result; }
        }

        public bool IsDirectory
        {
            get { bool result = m_holder.GetBool(24, 1, 3); GC.KeepAlive(this); return result; }
        }

        public bool IsDeleted
        {
            get { bool result = m_holder.GetBool(25, 1, 4); GC.KeepAlive(this); return result; }
            set { m_holder.SetBool(value, 25, 1); GC.KeepAlive(this); }
        }
    }

    public partial class RestorableItem
    {
        public long ParentId
        {
            get { long result = m_holder.Read<long>(8, 8); GC.KeepAlive(this); return result; }
        }

        public ulong FileSizeBytes
        {
            get { ulong result = m_holder.Read<ulong>(16, 8); GC.KeepAlive(this); return result; }
        }

        public string RelativePath
        {
            get { string result = m_holder.GetString(24, 32, 3); GC.KeepAlive(this); return result; }
        }

        public string Name
        {
            get { string result = m_holder.GetString(56, 32, 4); GC.KeepAlive(this); return result; }
        }

        public bool IsDirectory
        {
            get { bool result = m_holder.GetBool(88, 1, 5); GC.KeepAlive(this); return result; }
        }

        public bool IsDeleted
        {
            get { bool result = m_holder.GetBool(89, 1, 6); GC.KeepAlive(this); return result; }
        }

        public uint VersionCount
        {
            get { uint result = m_holder.Read<uint>(92, 4); GC.KeepAlive(this); return result; }
        }
    }
}

/// <summary>
/// Native helpers that the storage record's setters call to copy a settings record into the one
/// inside a StorageInfo, declared as the other native assign helpers of Module1 are.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignStorageAccessSettings(byte* target, byte* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignStorageBackupSettings(byte* target, byte* source);
}
