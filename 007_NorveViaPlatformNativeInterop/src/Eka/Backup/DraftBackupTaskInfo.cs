/*
 * Holds the core of the partial DraftBackupTaskInfo wrapper: four constructors that bind it to an
 * existing holder, or to an address within an owner, under its struct id, and v(), which returns
 * the raw typed pointer without keeping this object alive.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup {
	[NativeStructInfo(Id = 889307485u)]
	public partial class DraftBackupTaskInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
		internal DraftBackupTaskInfo(IStructHolder holder) : base(holder, 889307485u) {
		}
		internal unsafe DraftBackupTaskInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 889307485u) {
		}
		protected unsafe DraftBackupTaskInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected DraftBackupTaskInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe backup.DraftBackupTaskInfo* v() {
			return (backup.DraftBackupTaskInfo*)m_holder.GetValue();
		}
	}
}
