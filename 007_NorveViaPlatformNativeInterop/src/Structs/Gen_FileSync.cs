/*
 * Exposes typed .NET properties over fixed-layout native records for file sync, backup and restore
 * settings, restore prompts, and task progress statistics. Each class carries a NativeStructInfo
 * Id and byte Size. Each property reads or writes one field of its record through Holder by
 * calling a Module1 helper with a byte offset and width. Getters also pass an ordinal that counts
 * the class's properties in declaration order from 0; setters omit it. Every accessor ends with
 * GC.KeepAlive(this). List properties have only getters. The one embedded record, Backup, is set
 * by calling op_Assign on the record it already holds.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Size 56 record with four fields laid out back to back from offset 16: LocalFolder 16–31,
    /// BackupFolder 32–47, Enabled 48–51 and Attr 52–55, so the last field ends exactly at 56.
    /// </summary>
    [NativeStructInfo(Id = 0xC0F80100, Size = 56)]
    public class FolderMapping : PragueStruct
    {
        /// <summary>
        /// Wraps a holder that already exists; because the constructor is internal, only this
        /// assembly can attach a wrapper to a holder.
        /// </summary>
        internal FolderMapping(IStructHolder holder) : base(holder) { }
        /// <summary>
        /// Lets a subclass pass its own Id to the base in place of this class's Id.
        /// </summary>
        protected FolderMapping(uint id) : base(id) { }
        /// <summary>
        /// Creates a new record by Id; the literal is the same value as the NativeStructInfo Id on
        /// the class.
        /// </summary>
        public FolderMapping() : base(0xC0F80100) { }

        /// <summary>
        /// String fields take 16 bytes in the record and go through the vmo/vmn pair; every string
        /// property in this file uses that width.
        /// </summary>
        public virtual string LocalFolder
        {
            get
            {
                // Arguments are holder, byte offset 16, width 16 and ordinal 0; the ordinal is
                // this property's position in declaration order within the class.
                var result = Module1.vmo(Holder, 16, 16, 0);
                // Keeps this wrapper reachable until after the read; without it the collector may
                // treat the object as dead once Holder has been loaded, while the call is still
                // using it.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The setter passes the same offset and width as the getter but no ordinal; if
                // only one accessor's numbers were edited, reads and writes would address
                // different bytes.
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string BackupFolder
        {
            get
            {
                // BackupFolder is the next 16 bytes after LocalFolder, at offset 32 with ordinal
                // 1.
                var result = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Booleans here occupy 4 bytes at offset 48; vmq reads them and vmp writes them.
        /// </summary>
        public virtual bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 48, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// uint fields are 4 bytes wide, handled by vms and vmr; Attr at 52 plus 4 bytes ends at
        /// the declared Size of 56.
        /// </summary>
        public virtual uint Attr
        {
            get
            {
                var result = Module1.vms(Holder, 52, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 52, 4);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 40 record: Mask 16–31, Folder 32–35, Attr 36–39, with the same three constructors as
	/// FolderMapping and its own Id in the public one.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F80700, Size = 40)]
    public class ExcludedPath : PragueStruct
    {
        internal ExcludedPath(IStructHolder holder) : base(holder) { }
        protected ExcludedPath(uint id) : base(id) { }
        public ExcludedPath() : base(0xC0F80700) { }

        public virtual string Mask
        {
            get
            {
                var result = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Folder holds a 4-byte uint read through vms at offset 32 with ordinal 1, not a string.
        /// </summary>
        public virtual uint Folder
        {
            get
            {
                var result = Module1.vms(Holder, 32, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Attr
        {
            get
            {
                var result = Module1.vms(Holder, 36, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 72 record: Name 16–31, ID 32–47, Size 48–55, OwnerSid 56–71. These 72 bytes are the
	/// width FileSyncProfile.Backup passes when it reaches its embedded BackupInfo.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F80800, Size = 72)]
    public class BackupInfo : PragueStruct
    {
        internal BackupInfo(IStructHolder holder) : base(holder) { }
        protected BackupInfo(uint id) : base(id) { }
        public BackupInfo() : base(0xC0F80800) { }

        public virtual string Name
        {
            get
            {
                var result = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string ID
        {
            get
            {
                var result = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This Size property is an 8-byte ulong handled by vmm and vml; it is a separate value
        /// from the Size of 72 in the class attribute.
        /// </summary>
        public virtual ulong Size
        {
            get
            {
                var result = Module1.vmm(Holder, 48, 8, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 48, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual string OwnerSid
        {
            get
            {
                var result = Module1.vmo(Holder, 56, 16, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 56, 16);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 80 record whose properties begin at offset 40: Name 40–55, Ok 56–59 and Password 64–79.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F80D00, Size = 80)]
    public class AskStoragePassword : PragueStruct
    {
        /// <summary>
        /// Same constructor triple as FolderMapping, with 0xC0F80D00 as the Id of a newly created
        /// record.
        /// </summary>
        internal AskStoragePassword(IStructHolder holder) : base(holder) { }
        protected AskStoragePassword(uint id) : base(id) { }
        public AskStoragePassword() : base(0xC0F80D00) { }

        public virtual string Name
        {
            get
            {
                var result = Module1.vmo(Holder, 40, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ok is a 4-byte flag at 56 with ordinal 1, read with vmq and written with vmp.
        /// </summary>
        public virtual bool Ok
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 56, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 56, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Byte list fetched with vmg at offset 64, width 16, ordinal 2; there is no setter, so the
        /// list cannot be replaced through this property.
        /// </summary>
        public virtual IExtendedList<byte> Password
        {
            get
            {
                var result = Module1.vmg(Holder, 64, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
        }

    }

	/// <summary>
	/// Base of the Ask…Action records. SessionId at 16–23 and ProfileName at 24–39 fill its Size of
	/// 40, and each subclass places its own fields from offset 40 on.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F81900, Size = 40)]
    public class AskBaseBackupAction : PragueStruct
    {
        internal AskBaseBackupAction(IStructHolder holder) : base(holder) { }
        protected AskBaseBackupAction(uint id) : base(id) { }
        public AskBaseBackupAction() : base(0xC0F81900) { }

        /// <summary>
        /// 8-byte unsigned value, read with vmm and written with vml.
        /// </summary>
        public virtual ulong SessionId
        {
            get
            {
                var result = Module1.vmm(Holder, 16, 8, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 16, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual string ProfileName
        {
            get
            {
                var result = Module1.vmo(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 24, 16);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Extends AskBaseBackupAction, so SessionId and ProfileName stay at 16 and 24, and this
	/// class's fields run from 40 up to the 1-byte flag at 88, inside Size 96.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F80E00, Size = 96)]
    public class AskRestoreAction : AskBaseBackupAction
    {
        /// <summary>
        /// Ordinals restart here: FileName has ordinal 0 although the base's SessionId and
        /// ProfileName already use 0 and 1, so an ordinal is unique only within the class that
        /// declares it.
        /// </summary>
        public virtual string FileName
        {
            get
            {
                var result = Module1.vmo(Holder, 40, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Action and Error are adjacent 4-byte uints at 56 and 60, with ordinals 1 and 2.
        /// </summary>
        public virtual uint Action
        {
            get
            {
                var result = Module1.vms(Holder, 56, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 56, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Error
        {
            get
            {
                var result = Module1.vms(Holder, 60, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 60, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ApplyToAll and ShowOverwrite are 4-byte flags at 64 and 68, placed before the 16-byte
        /// BackupID at 72.
        /// </summary>
        public virtual bool ApplyToAll
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 64, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool ShowOverwrite
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 68, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string BackupID
        {
            get
            {
                var result = Module1.vmo(Holder, 72, 16, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 72, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the 4-byte flags above, IsOnlineStorage is 1 byte wide at offset 88, and that
        /// width is passed to both vmq and vmp.
        /// </summary>
        public virtual bool IsOnlineStorage
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 88, 1, 6);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 88, 1);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 80 record; after the inherited fields come URL 40–55, RequestId 56–71 and Error 72–75.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F80F00, Size = 80)]
    public class AskOpenBrowserAction : AskBaseBackupAction
    {
        public virtual string URL
        {
            get
            {
                var result = Module1.vmo(Holder, 40, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string RequestId
        {
            get
            {
                var result = Module1.vmo(Holder, 56, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 56, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Error
        {
            get
            {
                var result = Module1.vms(Holder, 72, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 72, 4);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 64 record; after the inherited fields come StorageGUID 40–55 and DetectDanger 56–59.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F81000, Size = 64)]
    public class AskAuthorizeOnlineStorageAction : AskBaseBackupAction
    {
        public virtual string StorageGUID
        {
            get
            {
                var result = Module1.vmo(Holder, 40, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual uint DetectDanger
        {
            get
            {
                var result = Module1.vms(Holder, 56, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 56, 4);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 104 record: DetectDanger at 40, the 1-byte IsOnlineStorage at 44, four 8-byte counters
	/// from 48 to 79, StorageGUID 80–95 and the 1-byte ShouldCancelTask at 96.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F81100, Size = 104)]
    public class AskOutOfSpaceStorageAction : AskBaseBackupAction
    {
        public virtual uint DetectDanger
        {
            get
            {
                var result = Module1.vms(Holder, 40, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 40, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsOnlineStorage
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 44, 1, 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 44, 1);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// StorageSpace, FreeSpace, TotalSpace and RequiredSpace are consecutive 8-byte fields at
        /// 48, 56, 64 and 72, with ordinals 2 through 5.
        /// </summary>
        public virtual ulong StorageSpace
        {
            get
            {
                var result = Module1.vmm(Holder, 48, 8, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 48, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong FreeSpace
        {
            get
            {
                var result = Module1.vmm(Holder, 56, 8, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 56, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong TotalSpace
        {
            get
            {
                var result = Module1.vmm(Holder, 64, 8, 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 64, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong RequiredSpace
        {
            get
            {
                var result = Module1.vmm(Holder, 72, 8, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 72, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual string StorageGUID
        {
            get
            {
                var result = Module1.vmo(Holder, 80, 16, 6);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 80, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Another 1-byte flag; both accessors pass width 1 at offset 96.
        /// </summary>
        public virtual bool ShouldCancelTask
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 96, 1, 7);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 96, 1);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 56 record: Name 16–31, Type 32–35 and the Extensions list 40–55.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F81800, Size = 56)]
    public class FileCategorySettings : PragueStruct
    {
        internal FileCategorySettings(IStructHolder holder) : base(holder) { }
        protected FileCategorySettings(uint id) : base(id) { }
        public FileCategorySettings() : base(0xC0F81800) { }

        public virtual string Name
        {
            get
            {
                var result = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Type
        {
            get
            {
                var result = Module1.vms(Holder, 32, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// String list read through vmb, the same helper used for
        /// BackupStatistics.SkippedFilesList; getter only.
        /// </summary>
        public virtual IExtendedList<string> Extensions
        {
            get
            {
                var result = Module1.vmb(Holder, 40, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
        }

    }

	[NativeStructInfo(Id = 0xC0F85000, Size = 368)]
    public partial class FileSyncProfile : TaskSettings
    {
        /// <summary>
        /// FileSyncProfile extends TaskSettings and places its fields from offset 64 up to
        /// TaskOwner at 352–367, which fills the declared Size of 368. TaskDesciption is the
        /// 16-byte string at 64 with ordinal 0.
        /// </summary>
        public virtual string TaskDesciption
        {
            get
            {
                var result = Module1.vmo(Holder, 64, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 64, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string ProfileName
        {
            get
            {
                var result = Module1.vmo(Holder, 80, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 80, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string StorageGUID
        {
            get
            {
                var result = Module1.vmo(Holder, 96, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 96, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backup embeds a whole BackupInfo. The getter passes offset 112 and width 72, which is
        /// BackupInfo's declared Size, so the embedded record spans bytes 112–183.
        /// </summary>
        public virtual BackupInfo Backup
        {
            get
            {
                var result = Module1.vfs(Holder, 112, 72, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Setting Backup keeps the embedded record where it is: the getter fetches the
                // record at 112, and op_Assign is called on it with value.
                Backup.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// uint at 184 with ordinal 4; this offset equals 112 + 72, so it depends on BackupInfo's
        /// Size staying 72.
        /// </summary>
        public virtual uint SyncMode
        {
            get
            {
                var result = Module1.vms(Holder, 184, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 184, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string RestorePath
        {
            get
            {
                var result = Module1.vmo(Holder, 192, 16, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 192, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// RestoreSnapshot is an 8-byte value at 208, directly after the 16-byte RestorePath at
        /// 192.
        /// </summary>
        public virtual ulong RestoreSnapshot
        {
            get
            {
                var result = Module1.vmm(Holder, 208, 8, 6);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 208, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual uint RestoreOption
        {
            get
            {
                var result = Module1.vms(Holder, 216, 4, 7);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 216, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Each list is a 16-byte field with a getter only, and each element type has its own
        /// helper: vfr for FolderMapping, vfq for ExcludedPath, vgh for ulong, vfp for
        /// FileCategorySettings and vhv for long.
        /// </summary>
        public virtual IExtendedList<FolderMapping> FolderMapping
        {
            get
            {
                var result = Module1.vfr(Holder, 224, 16, 8);
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual IExtendedList<ExcludedPath> Excludes
        {
            get
            {
                var result = Module1.vfq(Holder, 240, 16, 9);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// CategoriesSelected is at 272 with ordinal 10, directly after Excludes' ordinal 9 at 240,
        /// although the offsets are 32 apart. Ordinals follow declaration order, not offsets.
        /// </summary>
        public virtual IExtendedList<ulong> CategoriesSelected
        {
            get
            {
                var result = Module1.vgh(Holder, 272, 16, 10);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// HiddenFiles, SystemFiles, ReadonlyFiles and ProcessAllFiles are 4-byte booleans at 288,
        /// 292, 296 and 300; AutoBackup and CopyRestoreUtility follow at 304 and 308.
        /// </summary>
        public virtual bool HiddenFiles
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 288, 4, 11);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 288, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool SystemFiles
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 292, 4, 12);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 292, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool ReadonlyFiles
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 296, 4, 13);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 296, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool ProcessAllFiles
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 300, 4, 14);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 300, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool AutoBackup
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 304, 4, 15);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 304, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool CopyRestoreUtility
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var result = Module1.vmq(Holder, 308, 4, 16);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                Module1.vmp(value, Holder, 308, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint QuickTaskType
        {
            get
            {
                var result = Module1.vms(Holder, 312, 4, 17);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 312, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<FileCategorySettings> Categories
        {
            get
            {
                var result = Module1.vfp(Holder, 320, 16, 18);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// restoreFileIds holds signed 64-bit values, unlike the unsigned CategoriesSelected list,
        /// and is read with vhv at 336.
        /// </summary>
        public virtual IExtendedList<long> restoreFileIds
        {
            get
            {
                var result = Module1.vhv(Holder, 336, 16, 19);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Last field, at 352–367, ending at the declared Size of 368.
        /// </summary>
        public virtual string TaskOwner
        {
            get
            {
                var result = Module1.vmo(Holder, 352, 16, 20);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 352, 16);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 128 statistics record over TaskStatistics, with fields from offset 32 on. Declaration
	/// order differs from layout: FilesProcessed has ordinal 0 but lies at 36, while Stage has
	/// ordinal 1 at 32, so ordinals and offsets have to be edited separately.
	/// </summary>
	[NativeStructInfo(Id = 0xC0F86000, Size = 128)]
    public class BackupStatistics : TaskStatistics
    {
        public virtual uint FilesProcessed
        {
            get
            {
                var result = Module1.vms(Holder, 36, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Stage
        {
            get
            {
                var result = Module1.vms(Holder, 32, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Errors
        {
            get
            {
                var result = Module1.vms(Holder, 40, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 40, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint SkippedFiles
        {
            get
            {
                var result = Module1.vms(Holder, 44, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 44, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint TotalFiles
        {
            get
            {
                var result = Module1.vms(Holder, 48, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TotalSize, with ordinal 5, lies at 64, after SkippedSize, which has ordinal 6 at 56;
        /// reordering the declarations would change ordinals but not offsets.
        /// </summary>
        public virtual ulong TotalSize
        {
            get
            {
                var result = Module1.vmm(Holder, 64, 8, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 64, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong SkippedSize
        {
            get
            {
                var result = Module1.vmm(Holder, 56, 8, 6);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 56, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual string CurObject
        {
            get
            {
                var result = Module1.vmo(Holder, 72, 16, 7);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 72, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// CurObjectProgress is 8 bytes at 88, after the 16-byte CurObject string at 72.
        /// </summary>
        public virtual ulong CurObjectProgress
        {
            get
            {
                var result = Module1.vmm(Holder, 88, 8, 8);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 88, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<string> SkippedFilesList
        {
            get
            {
                var result = Module1.vmb(Holder, 96, 16, 9);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Byte list at 112–127, the last 16 bytes of the 128-byte record, fetched with vmg like
        /// AskStoragePassword.Password.
        /// </summary>
        public virtual IExtendedList<byte> PerformerUserId
        {
            get
            {
                var result = Module1.vmg(Holder, 112, 16, 10);
                GC.KeepAlive(this);
                return result;
            }
        }

    }

	/// <summary>
	/// Size 56 record: current 32–35, total 36–39 and progressText 40–55; here current and total
	/// are 4-byte uints.
	/// </summary>
	[NativeStructInfo(Id = 0xC1151FB4, Size = 56)]
    public class LargeFilesScanTaskStatistics : TaskStatistics
    {
        public virtual uint current
        {
            get
            {
                var result = Module1.vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint total
        {
            get
            {
                var result = Module1.vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// progressText is the 16-byte string that ends at 56, the declared Size.
        /// </summary>
        public virtual string progressText
        {
            get
            {
                var result = Module1.vmo(Holder, 40, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }

    }

	/// <summary>
	/// Size 64 record. Here total and current are 8-byte ulongs at 32 and 40, declared in the
	/// opposite order to LargeFilesScanTaskStatistics, so the same names have different types and
	/// offsets in the two classes.
	/// </summary>
	[NativeStructInfo(Id = 0xC7B5A5AD, Size = 64)]
    public class PrProductDiscoveryTaskStatistics : TaskStatistics
    {
        public virtual ulong total
        {
            get
            {
                var result = Module1.vmm(Holder, 32, 8, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 32, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong current
        {
            get
            {
                var result = Module1.vmm(Holder, 40, 8, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vml(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List of PrProductDiscoveryStatisticsBySid records fetched by vfo at 48–63, the end of
        /// the 64-byte record; getter only.
        /// </summary>
        public virtual IExtendedList<PrProductDiscoveryStatisticsBySid> statisticsBySid
        {
            get
            {
                var result = Module1.vfo(Holder, 48, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
        }

    }
}
