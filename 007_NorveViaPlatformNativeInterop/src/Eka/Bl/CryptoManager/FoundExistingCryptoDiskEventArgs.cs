/*
 * Wraps the native record for a found-existing-crypto-disk event. Path is a read-only 32-byte text
 * field at offset 0, and AutoActivation is a read-write one-byte flag at 32; both are reached
 * through the holder's pointer. Equals gives false for null or another type, and otherwise
 * compares Path ordinally and then AutoActivation.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager {
	[NativeStructInfo(Id = 1547225917u)]
	public class FoundExistingCryptoDiskEventArgs : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
		internal FoundExistingCryptoDiskEventArgs(IStructHolder holder) : base(holder, 1547225917u) {
		}
		internal unsafe FoundExistingCryptoDiskEventArgs(IStructHolder owner, void* pointer) : base(owner, pointer, 1547225917u) {
		}
		protected unsafe FoundExistingCryptoDiskEventArgs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected FoundExistingCryptoDiskEventArgs(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Returns the raw pointer without keeping this object alive, so a caller that uses it must
		/// keep the wrapper reachable itself.
		/// </summary>
		internal unsafe bl.crypto_manager.FoundExistingCryptoDiskEventArgs* v() {
			return (bl.crypto_manager.FoundExistingCryptoDiskEventArgs*)m_holder.GetValue();
		}
		public unsafe string Path {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)(m_holder.GetValue()) /* (offset= 0) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		public unsafe bool AutoActivation {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				// Any nonzero byte at 32 reads as true; the setter writes the managed bool into
				// that same byte.
				bool _var = *((byte*)((nint)m_holder.GetValue() + 32) /* (offset= 32) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 32) /* (offset= 32) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.U1
		)]
		public override bool Equals(object obj) {
			if(obj == null) {
				return false;
			}
			FoundExistingCryptoDiskEventArgs other = obj as FoundExistingCryptoDiskEventArgs;
			if(other == null) {
				return false;
			}
			bool _var;
			// other.Path is read into a local before the comparison; if the paths differ,
			// AutoActivation is never read on either side.
			string otherPath = other.Path;
			if(this.Path == otherPath && this.AutoActivation == other.AutoActivation) {
				_var = true;
			} else {
				_var = false;
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return (bool)(_var);
		}
	}
}
