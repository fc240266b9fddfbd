namespace NorveVia.Platform.NativeInterop.Eka.Backup {
	partial class DraftBackupTaskInfo {
		/// <summary>
		/// A new native record, filled through the setters (the backup draft factory makes one).
		/// </summary>
		public DraftBackupTaskInfo() : base(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(889307485u), 889307485u) {
		}

		/// <summary>
		/// The storage kind of the draft, which Equals compares between TotalFilesSize and
		/// StorageRootFolder: the 4 bytes at 176, between the size (168) and the root folder (180).
		/// </summary>
		public unsafe StorageType StorageType {
			get {
				StorageType _var = *((StorageType*)((nint)m_holder.GetValue() + 176));
				System.GC.KeepAlive(this);
				return _var;
			}
			set {
				*((StorageType*)((nint)m_holder.GetValue() + 176)) = value;
				System.GC.KeepAlive(this);
			}
		}
	}
}
