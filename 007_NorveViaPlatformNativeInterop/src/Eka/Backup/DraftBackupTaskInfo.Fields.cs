namespace NorveVia.Platform.NativeInterop.Eka.Backup {
	partial class DraftBackupTaskInfo {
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
