/*
 * Gives DraftBackupTaskInfo its field properties and value equality; each property reads or writes
 * the native record directly at a fixed offset from the holder's pointer. Text fields sit in
 * 32-byte slots at 0, 32, 64, 96, 180, 212 and 244. The step id uses a separate id-field format at
 * 128, and two 8-byte counters sit at 160 and 168. ScheduleMode at 288 ends at 292, before offset
 * 296, where DraftBackupTask's own fields begin when this record is embedded as its Info. Equals
 * compares the properties in order and stops at the first difference.
 */
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Backup {
	partial class DraftBackupTaskInfo {
		/// <summary>
		/// DraftId starts at the record's first byte. The getter casts the raw pointer directly
		/// while the setter adds an offset of 0, and both reach the same address.
		/// </summary>
		public unsafe string DraftId {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)(m_holder.GetValue()) /* (offset= 0) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 0) /* (offset= 0) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string ProfileName {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 32) /* (offset= 32) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 32) /* (offset= 32) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string TaskName {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 64) /* (offset= 64) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 64) /* (offset= 64) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string TaskOwnerSid {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 96) /* (offset= 96) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 96) /* (offset= 96) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// StepId goes through GetIdChars and WriteNativeId rather than the text helpers, so its
		/// 32-byte slot holds the id layout, not the text layout.
		/// </summary>
		public unsafe string StepId {
			get {
				string _var = new string(NativeHelpers.GetIdChars((eka.types.id_field*)((nint)m_holder.GetValue() + 128) /* (offset= 128) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeId((eka.types.id_field*)((nint)m_holder.GetValue() + 128) /* (offset= 128) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Stored as a signed 8-byte long and exposed as ulong. The cast keeps all 64 bits, so a
		/// count above long.MaxValue written here reads back unchanged.
		/// </summary>
		public unsafe ulong TotalFilesCount {
			get {
				long _var = *((long*)((nint)m_holder.GetValue() + 160) /* (offset= 160) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (ulong)(_var);
			}
			set {
				*((long*)((nint)m_holder.GetValue() + 160) /* (offset= 160) */ ) = (long)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Follows the same signed-storage rule as TotalFilesCount, one 8-byte slot further on.
		/// </summary>
		public unsafe ulong TotalFilesSize {
			get {
				long _var = *((long*)((nint)m_holder.GetValue() + 168) /* (offset= 168) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (ulong)(_var);
			}
			set {
				*((long*)((nint)m_holder.GetValue() + 168) /* (offset= 168) */ ) = (long)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string StorageRootFolder {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 180) /* (offset= 180) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 180) /* (offset= 180) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string StorageName {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 212) /* (offset= 212) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 212) /* (offset= 212) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string StorageId {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 244) /* (offset= 244) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 244) /* (offset= 244) */ , value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The getter copies the datetime_t at 280 into a local and converts it with
		/// NativeHelpers.ToDateTime. The setter writes the 8-byte result of Module1.ToUnixSeconds
		/// to the same address, so the two conversions must agree for a value to round-trip.
		/// </summary>
		public unsafe System.DateTime LastEditTime {
			get {
				datetime_t _reg;
				backup.DraftBackupTaskInfo* native = (backup.DraftBackupTaskInfo*)m_holder.GetValue();
				_reg = *((datetime_t*)((nint)native + 280) /* (offset= 280) */ );
				System.DateTime _var = NativeHelpers.ToDateTime(_reg);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				*((ulong*)((nint)m_holder.GetValue() + 280) /* (offset= 280) */ ) = Module1.ToUnixSeconds(value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Stored as int and exposed as uint with the same bit-preserving cast, so -1 in native
		/// memory reads as 4294967295.
		/// </summary>
		public unsafe uint ScheduleMode {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 288) /* (offset= 288) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)(_var);
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 288) /* (offset= 288) */ ) = (int)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Null or a non-DraftBackupTaskInfo gives false. Otherwise the chain returns false at the
		/// first mismatch, compares strings ordinally, and compares LastEditTime with DateTime ==,
		/// which looks at ticks and ignores Kind.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.U1
		)]
		public override bool Equals(object obj) {
			if(obj == null) {
				return false;
			}
			DraftBackupTaskInfo other = obj as DraftBackupTaskInfo;
			if(other == null) {
				return false;
			}
			bool _var = this.DraftId == other.DraftId
				&& this.ProfileName == other.ProfileName
				&& this.TaskName == other.TaskName
				&& this.TaskOwnerSid == other.TaskOwnerSid
				&& this.StepId == other.StepId
				&& this.TotalFilesCount == other.TotalFilesCount
				&& this.TotalFilesSize == other.TotalFilesSize
				&& this.StorageType == other.StorageType
				&& this.StorageRootFolder == other.StorageRootFolder
				&& this.StorageName == other.StorageName
				&& this.StorageId == other.StorageId
				&& this.LastEditTime == other.LastEditTime
				&& this.ScheduleMode == other.ScheduleMode;
			// Keeps both wrappers reachable until every raw read above has finished.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return _var;
		}
	}
}
