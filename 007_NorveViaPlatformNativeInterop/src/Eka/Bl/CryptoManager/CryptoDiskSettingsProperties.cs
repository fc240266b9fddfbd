/*
 * Adds properties and equality to CryptoDiskSettings; each property reads or writes the native
 * record at a fixed offset. There are two 8-byte sizes at 0 and 8, one-byte flags at 16, 17 and
 * 28, the current operation at 20, and its percentage at 24. Equals evaluates a single &&
 * condition over all seven properties and turns it into true or false through an if/else.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager {
	partial class CryptoDiskSettings {
		/// <summary>
		/// Stored as a signed long and exposed as ulong. The cast keeps all 64 bits, so sizes above
		/// long.MaxValue round-trip unchanged; FreeSize at 8 follows the same rule.
		/// </summary>
		public unsafe ulong Size {
			get {
				long _var = *((long*)(m_holder.GetValue()) /* (offset= 0) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (ulong)(_var);
			}
			set {
				*((long*)(m_holder.GetValue()) /* (offset= 0) */ ) = (long)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe ulong FreeSize {
			get {
				long _var = *((long*)((nint)m_holder.GetValue() + 8) /* (offset= 8) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (ulong)(_var);
			}
			set {
				*((long*)((nint)m_holder.GetValue() + 8) /* (offset= 8) */ ) = (long)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// One byte at 16. Any nonzero value, for example 2, reads as true, and the setter writes
		/// the managed bool into that byte.
		/// </summary>
		public unsafe bool AutoActivation {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 16) /* (offset= 16) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 16) /* (offset= 16) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// IsMounted takes the byte right after AutoActivation, and CurrentOperation begins three
		/// bytes later at 20.
		/// </summary>
		public unsafe bool IsMounted {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 17) /* (offset= 17) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 17) /* (offset= 17) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Stored as int and exposed as uint, so a native -1 reads as 4294967295; no upper bound
		/// such as 100 is checked.
		/// </summary>
		public unsafe uint CurrentOperationPercentComplete {
			get {
				int _var = *((int*)((nint)m_holder.GetValue() + 24) /* (offset= 24) */ );
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)(_var);
			}
			set {
				*((int*)((nint)m_holder.GetValue() + 24) /* (offset= 24) */ ) = (int)(value);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// IsUnknown is the byte at 28, straight after the 4-byte percentage, and it uses the same
		/// nonzero-is-true rule.
		/// </summary>
		public unsafe bool IsUnknown {
			[return: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			get {
				bool _var = *((byte*)((nint)m_holder.GetValue() + 28) /* (offset= 28) */ ) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (bool)(_var);
			}
			[param: System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1
			)]
			set {
				*((bool*)((nint)m_holder.GetValue() + 28) /* (offset= 28) */ ) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Null or a different type gives false. Otherwise the condition compares the fields from
		/// Size to IsUnknown and stops at the first one that differs.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.U1
		)]
		public override bool Equals(object obj) {
			if(obj == null) {
				return false;
			}
			CryptoDiskSettings other = obj as CryptoDiskSettings;
			if(other == null) {
				return false;
			}
			bool _var;
			if(this.Size == other.Size && this.FreeSize == other.FreeSize && this.AutoActivation == other.AutoActivation && this.IsMounted == other.IsMounted && this.CurrentOperation == other.CurrentOperation && this.CurrentOperationPercentComplete == other.CurrentOperationPercentComplete && this.IsUnknown == other.IsUnknown) {
				_var = true;
			} else {
				_var = false;
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return (bool)(_var);
		}
			/// <summary>
		/// The operation running on the vault, a 4-byte value at offset 20 (after IsMounted at 17,
		/// before the percentage at 24).
		/// </summary>
		public unsafe OperationType CurrentOperation {
			// Any 4-byte value is cast to OperationType, including one that matches no named
			// member, and the setter writes the enum's underlying value back unchanged.
			get {
				uint _var = *((uint*)((nint)m_holder.GetValue() + 20) /* (offset= 20) */ );
				System.GC.KeepAlive(this);
				return (OperationType)(_var);
			}
			set {
				*((uint*)((nint)m_holder.GetValue() + 20) /* (offset= 20) */ ) = (uint)(value);
				System.GC.KeepAlive(this);
			}
		}
}
}
