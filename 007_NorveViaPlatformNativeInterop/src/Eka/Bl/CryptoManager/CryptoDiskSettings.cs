/*
 * Declares the managed wrapper for a native crypto-disk settings record and binds it through an
 * existing holder, or an owner and an address, under the struct id that its attribute also
 * carries; v() returns the raw typed pointer.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager {
	[NativeStructInfo(Id = 263275853u)]
	public partial class CryptoDiskSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
		internal CryptoDiskSettings(IStructHolder holder) : base(holder, 263275853u) {
		}
		internal unsafe CryptoDiskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 263275853u) {
		}
		protected unsafe CryptoDiskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CryptoDiskSettings(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe bl.crypto_manager.CryptoDiskSettings* v() {
			return (bl.crypto_manager.CryptoDiskSettings*)m_holder.GetValue();
		}
	}
}
