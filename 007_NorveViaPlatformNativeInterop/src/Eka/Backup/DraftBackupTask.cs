/*
 * Wraps one native backup-draft record as a managed object and reads or writes each field directly
 * through the pointer the struct holder returns, at fixed byte offsets. The nested
 * DraftBackupTaskInfo sits at offset 0, and the task's own fields start at 296. Every offset here
 * must stay in step with the native layout. Scalars and strings are read or written in place,
 * while list fields come back as view objects built over the holder and the field address. Equals
 * compares every property in declaration order, and each property accessor ends with GC.KeepAlive
 * so the wrapper cannot be collected while its raw pointer is in use.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup {
	/// <summary>
	/// The Id here is the same constant that the public and internal constructors pass to the base
	/// class and to NativePragueStruct.Create, so the two have to change together.
	/// </summary>
	[NativeStructInfo(Id = 1641447469u)]
	public class DraftBackupTask : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
		// A new native record, filled through the setters (the backup draft factory makes one).
		public DraftBackupTask() : base(NativePragueStruct.Create(1641447469u), 1641447469u) {
		}
		/// <summary>
		/// Wraps a record that an existing holder already owns; unlike the public constructor, no
		/// native record is created here.
		/// </summary>
		internal DraftBackupTask(IStructHolder holder) : base(holder, 1641447469u) {
		}
		/// <summary>
		/// Wraps the record found at the given address inside memory that belongs to owner; the
		/// base class receives both the owner and the pointer.
		/// </summary>
		internal unsafe DraftBackupTask(IStructHolder owner, void* pointer) : base(owner, pointer, 1641447469u) {
		}
		/// <summary>
		/// For subclasses: the same owner-and-pointer form, but with the subclass's own struct id
		/// instead of this type's constant.
		/// </summary>
		protected unsafe DraftBackupTask(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected DraftBackupTask(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Returns the typed native pointer without any GC.KeepAlive, so a caller must keep this
		/// wrapper reachable for as long as it uses the pointer, as the properties here do.
		/// </summary>
		internal unsafe backup.DraftBackupTask* v() {
			return (backup.DraftBackupTask*)m_holder.GetValue();
		}
		/// <summary>
		/// Info covers the first bytes of the record at offset 0; the getter builds a
		/// DraftBackupTaskInfo from this object's holder and that address rather than creating a
		/// new record.
		/// </summary>
		public unsafe DraftBackupTaskInfo Info {
			get {
				backup.DraftBackupTask* native = (backup.DraftBackupTask*)(m_holder.GetValue());
				DraftBackupTaskInfo _var = new DraftBackupTaskInfo(m_holder, (void*)(native) /* (offset= 0) */ );
				System.GC.KeepAlive(this);
				return _var;
			}
			// Passes this record's offset-0 region as the first argument and the value's record as
			// the second to NativeHelpers.AssignDraftBackupTaskInfo; a null value throws
			// NullReferenceException as soon as value.m_holder is read.
			set {
				void* source = value.m_holder.GetValue();
				NativeHelpers.AssignDraftBackupTaskInfo((backup.DraftBackupTaskInfo*)(m_holder.GetValue()) /* (offset= 0) */ , (backup.DraftBackupTaskInfo*)(source) /* (offset= 0) */ );
				System.GC.KeepAlive(this);
				// Both objects are kept alive past the call, because each one's native memory is
				// reached only through a raw pointer.
				System.GC.KeepAlive(value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Text fields take 32 bytes each here (296 up to 328). The getter copies the characters
		/// into a new managed string, and the setter hands the value to Module1.WriteNativeText for
		/// the buffer at the same offset.
		/// </summary>
		public unsafe string StorageUsername {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 296) /* (offset= 296) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 296) /* (offset= 296) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// There is no setter. Each get builds a new ByteListView over a StructHolderFieldReference
		/// that pairs the holder with the field address at 328, and the field spans the 16 bytes up
		/// to 344.
		/// </summary>
		public unsafe System.Collections.Generic.IList<byte> StoragePassword {
			get {
				void* @field = (void*)((nint)m_holder.GetValue() + 328) /* (offset= 328) */ ;
				ByteListView _var = new ByteListView(new StructHolderFieldReference(m_holder, (void*)(@field)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		/// <summary>
		/// One byte at 344. Any nonzero byte reads as true, so a stored 2 gives true. The setter
		/// writes the managed bool into that byte, which matches the one-byte U1 marshalling
		/// attribute.
		/// </summary>
		public unsafe bool UseSystemFiles {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 344) /* (offset= 344) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 344) /* (offset= 344) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This flag uses the neighbouring byte at 345, and SelectedCategories follows at 348, so
		/// neither flag can grow without moving the fields after it.
		/// </summary>
		public unsafe bool UseHiddenFiles {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 345) /* (offset= 345) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 345) /* (offset= 345) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Uses the same list-view pattern as StoragePassword; SelectedFolders and ExcludedFiles
		/// follow in 16-byte steps at 364 and 380.
		/// </summary>
		public unsafe System.Collections.Generic.IList<uint> SelectedCategories {
			get {
				void* @field = (void*)((nint)m_holder.GetValue() + 348) /* (offset= 348) */ ;
				UIntListView _var = new UIntListView(new StructHolderFieldReference(m_holder, (void*)(@field)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		public unsafe System.Collections.Generic.IList<string> SelectedFolders {
			get {
				void* @field = (void*)((nint)m_holder.GetValue() + 364) /* (offset= 364) */ ;
				StringListView _var = new StringListView(new StructHolderFieldReference(m_holder, (void*)(@field)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		public unsafe System.Collections.Generic.IList<string> ExcludedFiles {
			get {
				void* @field = (void*)((nint)m_holder.GetValue() + 380) /* (offset= 380) */ ;
				StringListView _var = new StringListView(new StructHolderFieldReference(m_holder, (void*)(@field)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		public unsafe bool TaskAutoRunEnable {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 396) /* (offset= 396) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 396) /* (offset= 396) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string UserAccount {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 400) /* (offset= 400) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 400) /* (offset= 400) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string UserPassword {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 432) /* (offset= 432) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 432) /* (offset= 432) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Stored as a signed 4-byte int and exposed as uint. The cast keeps the bits, so a native
		/// -1 reads as 4294967295, and setting 4294967295 stores -1.
		/// </summary>
		public unsafe uint DayOfWeek {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 464) /* (offset= 464) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)(_var);
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 464) /* (offset= 464) */ ) = (int)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// An 8-byte value read and written unchanged; 472 is the first 8-aligned offset after
		/// DayOfWeek ends at 468.
		/// </summary>
		public unsafe long TimeOfDay {
			get {
				long _var = *((long*)((nint)m_holder.GetValue() + 472) /* (offset= 472) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				*((long*)((nint)m_holder.GetValue() + 472) /* (offset= 472) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The three one-byte flags at 480, 481 and 482 follow the same nonzero-is-true rule as
		/// UseSystemFiles.
		/// </summary>
		public unsafe bool RunIfSkipped {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 480) /* (offset= 480) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 480) /* (offset= 480) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool AutoRunOnStorageConnection {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 481) /* (offset= 481) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 481) /* (offset= 481) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool CopyRestoreUtility {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 482) /* (offset= 482) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 482) /* (offset= 482) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// BackupPassword's 32-byte text field runs from 484 to 516, where HistoryDepth starts.
		/// </summary>
		public unsafe string BackupPassword {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 484) /* (offset= 484) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 484) /* (offset= 484) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// HistoryDepth and HistoryDays are plain 4-byte ints at 516 and 520, read and written as
		/// they are, with no range checks.
		/// </summary>
		public unsafe int HistoryDepth {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 516) /* (offset= 516) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 516) /* (offset= 516) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe int HistoryDays {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 520) /* (offset= 520) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 520) /* (offset= 520) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Null or any object that is not a DraftBackupTask gives false; the as-cast lets a
		/// subclass instance go on to the field comparison.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.U1
		)]
		public override bool Equals(object obj) {
			if(obj == null) {
				return false;
			}
			DraftBackupTask other = obj as DraftBackupTask;
			if(other == null) {
				return false;
			}
			// The && chain stops at the first mismatch, so later fields are not read. Lists are
			// compared element by element with SequenceEqual, strings with ordinal ==, and Info
			// through DraftBackupTaskInfo.Equals.
			bool _var = this.Info.Equals(other.Info)
				&& this.StorageUsername == other.StorageUsername
				&& System.Linq.Enumerable.SequenceEqual(this.StoragePassword, other.StoragePassword)
				&& this.UseSystemFiles == other.UseSystemFiles
				&& this.UseHiddenFiles == other.UseHiddenFiles
				&& System.Linq.Enumerable.SequenceEqual(this.SelectedCategories, other.SelectedCategories)
				&& System.Linq.Enumerable.SequenceEqual(this.SelectedFolders, other.SelectedFolders)
				&& System.Linq.Enumerable.SequenceEqual(this.ExcludedFiles, other.ExcludedFiles)
				&& this.TaskAutoRunEnable == other.TaskAutoRunEnable
				&& this.UserAccount == other.UserAccount
				&& this.UserPassword == other.UserPassword
				&& this.DayOfWeek == other.DayOfWeek
				&& this.TimeOfDay == other.TimeOfDay
				&& this.RunIfSkipped == other.RunIfSkipped
				&& this.AutoRunOnStorageConnection == other.AutoRunOnStorageConnection
				&& this.CopyRestoreUtility == other.CopyRestoreUtility
				&& this.BackupPassword == other.BackupPassword
				&& this.HistoryDepth == other.HistoryDepth
				&& this.HistoryDays == other.HistoryDays;
			// obj is kept alive instead of other because both refer to the same object.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return _var;
		}
	}
}
