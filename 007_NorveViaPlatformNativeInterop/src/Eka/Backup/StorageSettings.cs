using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    // The storage records that the storage manager takes and gives (BackupInterfaces.cs) and that
    // StorageInfo's Equals compares. The native layouts give no offsets: the layout is inferred from
    // the callers, fields in the order the code names them; a native text takes 32 bytes, a byte list
    // 16, a datetime_t 8. The code gives no struct id for the two settings records, so they are views
    // over the settings inside a StorageInfo record (or another record that holds them) only; a new
    // one is the settings of a new StorageInfo record (whose id the code gives).

    /// <summary>
    /// The part that every storage record starts with: its id, its name and its root folder.
    /// </summary>
    public class StorageInfoBase : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record of the derived type's struct (the one its NativeStructInfo names).
        /// </summary>
        protected StorageInfoBase()
        {
        }

        protected StorageInfoBase(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        protected unsafe StorageInfoBase(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        public string Guid
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public string Name
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
        }

        public string RootFolder
        {
            get { string result = m_holder.GetString(64, 32, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 64, 32); GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            StorageInfoBase other = obj as StorageInfoBase;
            if (other == null)
            {
                return false;
            }
            bool result = Guid == other.Guid && Name == other.Name && RootFolder == other.RootFolder;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => base.GetHashCode();
    }

    /// <summary>
    /// How a storage is reached: the account name and the password bytes (kept encrypted by the
    /// callers) of a network storage.
    /// </summary>
    public class StorageAccessSettings : EkaStruct, IUnknownStruct
    {
        internal const ulong NativeSize = 48;

        /// <summary>
        /// New, empty access settings: those of a new StorageInfo record, which holds them.
        /// </summary>
        public StorageAccessSettings()
            : this(new StorageInfo().AccessSettings.m_holder)
        {
        }

        private StorageAccessSettings(IStructHolder holder)
            : base(holder, 0)
        {
        }

        internal unsafe StorageAccessSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public string Username
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public unsafe IList<byte> Password
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            StorageAccessSettings other = obj as StorageAccessSettings;
            if (other == null)
            {
                return false;
            }
            bool result = Username == other.Username && System.Linq.Enumerable.SequenceEqual(Password, other.Password);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => base.GetHashCode();
    }

    /// <summary>
    /// What a storage keeps: how many versions of a file (HistoryDepth) and for how many days
    /// (HistoryDays), and how its data is encrypted.
    /// </summary>
    public class StorageBackupSettings : EkaStruct, IUnknownStruct
    {
        internal const ulong NativeSize = 16;

        /// <summary>
        /// New backup settings: those of a new StorageInfo record, which holds them.
        /// </summary>
        public StorageBackupSettings()
            : this(new StorageInfo().BackupSettings.m_holder)
        {
        }

        private StorageBackupSettings(IStructHolder holder)
            : base(holder, 0)
        {
        }

        internal unsafe StorageBackupSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public int HistoryDepth
        {
            get { int result = m_holder.Read<int>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }

        public int HistoryDays
        {
            get { int result = m_holder.Read<int>(4, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 4, 4); GC.KeepAlive(this); }
        }

        public StorageEncryptionType EncryptionType
        {
            get { StorageEncryptionType result = m_holder.Read<StorageEncryptionType>(8, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 8, 4); GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            StorageBackupSettings other = obj as StorageBackupSettings;
            if (other == null)
            {
                return false;
            }
            bool result = HistoryDepth == other.HistoryDepth && HistoryDays == other.HistoryDays && EncryptionType == other.EncryptionType;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => base.GetHashCode();
    }
}
