/*
 * Adds field access and equality to CryptoDiskProgressEventArgs. Path is a read-only 32-byte text
 * field starting at offset 4, and Percent is a 4-byte int at 36 exposed as uint. Equals returns
 * false for null or another type, then compares the operation type, Path and Percent, stopping at
 * the first mismatch.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager {
	partial class CryptoDiskProgressEventArgs {
		public unsafe string Path {
			get {
				string _var = new string(NativeHelpers.GetTextChars((eka.types.text_field*)((nint)m_holder.GetValue() + 4) /* (offset= 4) */ ));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return _var;
			}
		}
		/// <summary>
		/// The cast keeps the bits, so a native -1 reads as 4294967295, and no 0 to 100 range is
		/// enforced on either side.
		/// </summary>
		public unsafe uint Percent {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 36) /* (offset= 36) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)(_var);
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 36) /* (offset= 36) */ ) = (int)(value);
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
			CryptoDiskProgressEventArgs other = obj as CryptoDiskProgressEventArgs;
			if(other == null) {
				return false;
			}
			bool _var = this.OperationType == other.OperationType
				&& this.Path == other.Path
				&& this.Percent == other.Percent;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return _var;
		}
	}
}
