/*
 * Wraps native backup structs in managed classes. Their properties read and write fields directly
 * in memory reached through GetNativeValue, with an IStructHolder held alongside. Most classes
 * bind in one of two ways: to a holder alone, or to a holder plus a pointer. Either way they pass
 * a fixed struct id to EkaStruct, expose a typed native pointer, and add a field-by-field Equals.
 * Each getter, setter and Equals touches native memory first and then calls GC.KeepAlive, so the
 * wrapper stays reachable until the access has ended. Equals reads properties on both objects, so
 * both must still wrap live memory when it runs.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using backup;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    [NativeStructInfo(Id = 2289042517U)]
    public partial class StorageInfo : StorageInfoBase, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the untyped address from GetNativeValue as the native backup.StorageInfo
        /// layout, so callers must only use it on a wrapper actually built over that layout.
        /// </summary>
        internal unsafe backup.StorageInfo* GetNativePointer()
        {
            return (backup.StorageInfo*)GetNativeValue();
        }

        /// <summary>
        /// Returns false for null or for any object that is not a StorageInfo, including
        /// subclasses; otherwise it compares the base part and then each listed field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as-cast yields null rather than throwing when obj is some other type, which is
            // what routes mismatched types to false.
            StorageInfo storageInfo = obj as StorageInfo;
            if (storageInfo == null)
            {
                return false;
            }
            bool result;
            // The && chain stops at the first mismatch, so later native fields are not read.
            // AccessSettings and BackupSettings are compared by calling Equals on this object's
            // value, so a null value on this side would throw NullReferenceException instead of
            // returning false.
            if (base.Equals(storageInfo) && StorageType == storageInfo.StorageType &&
                CreationTime == storageInfo.CreationTime && StorageState == storageInfo.StorageState &&
                OnlineStorageStatus == storageInfo.OnlineStorageStatus &&
                AccessSettings.Equals(storageInfo.AccessSettings) &&
                BackupSettings.Equals(storageInfo.BackupSettings) && LastError == storageInfo.LastError)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until every native read above has finished, so neither
            // can be collected while its memory is still being compared.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 3498220411U)]
    public partial class BackupInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a struct owned by holder and tags it with this class's fixed struct id; used
        /// when the holder itself is the struct.
        /// </summary>
        internal BackupInfo(IStructHolder holder)
            : base(holder, 3498220411U)
        {
        }

        /// <summary>
        /// Binds to the struct at pointer, with owner kept as the holder that the wrapper reports
        /// and keeps alongside it.
        /// </summary>
        internal unsafe BackupInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3498220411U)
        {
        }

        /// <summary>
        /// Lets a derived class bind to a pointer while passing its own struct id in place of this
        /// class's.
        /// </summary>
        protected unsafe BackupInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BackupInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Typed view of the same address that the properties read from; it must not be used after
        /// the holder's memory is gone.
        /// </summary>
        internal unsafe backup.BackupInfo* NativePointer()
        {
            return (backup.BackupInfo*)GetNativeValue();
        }

        public unsafe string Name
        {
            get
            {
                // Reads the characters at the start of the native struct through
                // Module1.ReadNativeChars and builds a new managed string from them, so the
                // returned string does not change if the native buffer changes later.
                string result = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            BackupInfo backupInfo = obj as BackupInfo;
            if (backupInfo == null)
            {
                return false;
            }
            bool result;
            // Equal only when Name, Id, Size and OwnerSid all match; Name uses ordinal string ==,
            // so names differing only in letter case are unequal. The chain stops at the first
            // difference.
            if (Name == backupInfo.Name && Id == backupInfo.Id && Size == backupInfo.Size &&
                OwnerSid == backupInfo.OwnerSid)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 1619554673U)]
    public partial class FileInfo : EkaStruct, IUnknownStruct
    {
        internal FileInfo(IStructHolder holder)
            : base(holder, 1619554673U)
        {
        }

        internal unsafe FileInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1619554673U)
        {
        }

        protected unsafe FileInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe backup.FileInfo* NativePointer()
        {
            return (backup.FileInfo*)GetNativeValue();
        }

        public unsafe string FullPath
        {
            get
            {
                // The getter copies the characters at the struct's start into a new managed
                // string; the returned value is a snapshot.
                string result = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            // Unlike the getter, which reads through GetNativeValue, the setter hands the new text
            // to the holder's SetString with the fixed arguments shown, then keeps the wrapper
            // alive until that call has returned.
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FileInfo fileInfo = obj as FileInfo;
            if (fileInfo == null)
            {
                return false;
            }
            bool result;
            // Compares nine fields in order, starting with FullPath, so a path mismatch ends the
            // chain before the other eight are read.
            if (FullPath == fileInfo.FullPath && Name == fileInfo.Name && Extension == fileInfo.Extension &&
                Size == fileInfo.Size && Attributes == fileInfo.Attributes &&
                CreationTime == fileInfo.CreationTime && ModificationTime == fileInfo.ModificationTime &&
                Versions == fileInfo.Versions && IsDeleted == fileInfo.IsDeleted)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 189387161U)]
    public partial class FileHistoryEntry : EkaStruct, IUnknownStruct
    {
        internal FileHistoryEntry(IStructHolder holder)
            : base(holder, 189387161U)
        {
        }

        internal unsafe FileHistoryEntry(IStructHolder owner, void* pointer)
            : base(owner, pointer, 189387161U)
        {
        }

        protected unsafe FileHistoryEntry(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileHistoryEntry(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe backup.FileHistoryEntry* NativePointer()
        {
            return (backup.FileHistoryEntry*)GetNativeValue();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FileHistoryEntry fileHistoryEntry = obj as FileHistoryEntry;
            if (fileHistoryEntry == null)
            {
                return false;
            }
            bool result;
            // Equal only when Change, Snapshot, RenamedFrom and RenamedTo all match under ==,
            // checked in that order.
            if (Change == fileHistoryEntry.Change && Snapshot == fileHistoryEntry.Snapshot &&
                RenamedFrom == fileHistoryEntry.RenamedFrom && RenamedTo == fileHistoryEntry.RenamedTo)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3023638888U)]
    public partial class StorageSize : EkaStruct, IUnknownStruct
    {
        internal StorageSize(IStructHolder holder)
            : base(holder, 3023638888U)
        {
        }

        internal unsafe StorageSize(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3023638888U)
        {
        }

        protected unsafe StorageSize(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected StorageSize(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe backup.StorageSize* NativePointer()
        {
            return (backup.StorageSize*)GetNativeValue();
        }

        public unsafe ulong DataSize
        {
            get
            {
                // The native field is read as a signed 64-bit value and then reinterpreted as
                // unsigned, keeping the bit pattern: a stored -1 comes back as
                // 18446744073709551615.
                long result = *(long*)GetNativeValue();
                GC.KeepAlive(this);
                return (ulong)result;
            }

            // Casts back to long before storing; in an unchecked context all 64 bits survive the
            // round trip, so 18446744073709551615 is written as -1 and read back unchanged.
            set
            {
                *(long*)GetNativeValue() = (long)value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            StorageSize storageSize = obj as StorageSize;
            if (storageSize == null)
            {
                return false;
            }
            bool result;
            // Equal only when DataSize, FreeSize and TotalSize all match, stopping at the first
            // difference.
            if (DataSize == storageSize.DataSize && FreeSize == storageSize.FreeSize &&
                TotalSize == storageSize.TotalSize)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 2532395441U)]
    public partial class FileTreeNode : EkaStruct, IUnknownStruct
    {
        internal FileTreeNode(IStructHolder holder)
            : base(holder, 2532395441U)
        {
        }

        internal unsafe FileTreeNode(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2532395441U)
        {
        }

        protected unsafe FileTreeNode(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileTreeNode(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe backup.FileTreeNode* NativePointer()
        {
            return (backup.FileTreeNode*)GetNativeValue();
        }

        public unsafe long FileId
        {
            get
            {
                // FileId is the signed 64-bit value at the very start of the native struct; no
                // conversion is applied in either direction.
                long result = *(long*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                *(long*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FileTreeNode fileTreeNode = obj as FileTreeNode;
            if (fileTreeNode == null)
            {
                return false;
            }
            bool result;
            // Equal only when FileId, ParentId, Size, IsDirectory and IsDeleted all match; FileId
            // is compared first, so differing ids end the check at once.
            if (FileId == fileTreeNode.FileId && ParentId == fileTreeNode.ParentId && Size == fileTreeNode.Size &&
                IsDirectory == fileTreeNode.IsDirectory && IsDeleted == fileTreeNode.IsDeleted)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 1467303592U)]
    public partial class RestorableItem : EkaStruct, IUnknownStruct
    {
        internal RestorableItem(IStructHolder holder)
            : base(holder, 1467303592U)
        {
        }

        internal unsafe RestorableItem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1467303592U)
        {
        }

        protected unsafe RestorableItem(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RestorableItem(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe backup.RestorableItem* NativePointer()
        {
            return (backup.RestorableItem*)GetNativeValue();
        }

        public unsafe long FileId
        {
            get
            {
                // Reads the signed 64-bit id at the start of the native struct, unchanged.
                long result = *(long*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                *(long*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RestorableItem restorableItem = obj as RestorableItem;
            if (restorableItem == null)
            {
                return false;
            }
            bool result;
            // Eight fields must all match, checked left to right; the first difference returns
            // false without reading the rest.
            if (FileId == restorableItem.FileId && ParentId == restorableItem.ParentId && FileSizeBytes == restorableItem.FileSizeBytes && RelativePath == restorableItem.RelativePath && Name == restorableItem.Name && IsDirectory == restorableItem.IsDirectory && IsDeleted == restorableItem.IsDeleted && VersionCount == restorableItem.VersionCount)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
