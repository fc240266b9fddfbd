/*
 * Wraps a native request struct owned by an IStructHolder. It reads the segment name straight from
 * native memory and gives the wrapper value equality. The constructors tag the base with the type
 * id 0xed691832, or with a caller-supplied id in the protected overloads for derived types. Each
 * accessor re-reads the holder's current pointer.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {
	[NativeStructInfo(Id = 0xed691832u)]
	public partial class AskSwitchedKSNSegmentRequest : EkaStruct, IUnknownStruct {
		internal AskSwitchedKSNSegmentRequest(IStructHolder holder) : base(holder, 0xed691832u) {
		}
		internal unsafe AskSwitchedKSNSegmentRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 0xed691832u) {
		}
		protected unsafe AskSwitchedKSNSegmentRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected AskSwitchedKSNSegmentRequest(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe bl.AskSwitchedKSNSegmentRequest* GetNativePointer() {
			return (bl.AskSwitchedKSNSegmentRequest*)m_holder.GetValue();
		}
		public unsafe string KsnSegmentName {
			get {
				// This has the same layout as SwitchedKSNSegmentData, with the name as a narrow
				// string at the next pointer-aligned offset after KsnSegment.
				var result = new string(GetNarrowChars((eka.types.basic_string_char*)((nint)m_holder.GetValue() + System.IntPtr.Size)));
				// Keeps this wrapper, and with it the holder, reachable until the native
				// characters have been copied into the managed string.
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as AskSwitchedKSNSegmentRequest;
			if (b == null) {
				return false;
			}
			// Because && short-circuits, the name is read only when the segment values already
			// match; `as` also accepts instances of derived types.
			var res = this.KsnSegment == b.KsnSegment && this.KsnSegmentName == b.KsnSegmentName;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
}
