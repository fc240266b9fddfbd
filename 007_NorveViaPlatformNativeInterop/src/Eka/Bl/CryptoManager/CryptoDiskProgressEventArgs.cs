/*
 * Declares the managed wrapper for a native crypto-disk progress event record. Its constructors
 * bind it to an existing holder, or to an address within an owner, under this type's struct id,
 * and v() returns the raw typed pointer without keeping the wrapper alive.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager {
	[NativeStructInfo(Id = 2784671321u)]
	public partial class CryptoDiskProgressEventArgs : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
		internal CryptoDiskProgressEventArgs(IStructHolder holder) : base(holder, 2784671321u) {
		}
		internal unsafe CryptoDiskProgressEventArgs(IStructHolder owner, void* pointer) : base(owner, pointer, 2784671321u) {
		}
		protected unsafe CryptoDiskProgressEventArgs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CryptoDiskProgressEventArgs(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe bl.crypto_manager.CryptoDiskProgressEventArgs* v() {
			return (bl.crypto_manager.CryptoDiskProgressEventArgs*)m_holder.GetValue();
		}
	}
}
