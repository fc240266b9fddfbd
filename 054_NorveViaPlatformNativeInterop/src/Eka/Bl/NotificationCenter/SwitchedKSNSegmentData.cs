/*
 * Wraps a notification-center struct reached through an IStructHolder, exposing the segment name
 * as a managed string and comparing two instances by value. The internal constructors fix the type
 * id 0x06535790 for the base class, and the protected ones let derived types pass their own id.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter {
	[NativeStructInfo(Id = 0x06535790u)]
	public partial class SwitchedKSNSegmentData : EkaStruct, IUnknownStruct {
		internal SwitchedKSNSegmentData(IStructHolder holder) : base(holder, 0x06535790u) {
		}
		internal unsafe SwitchedKSNSegmentData(IStructHolder owner, void* pointer) : base(owner, pointer, 0x06535790u) {
		}
		protected unsafe SwitchedKSNSegmentData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected SwitchedKSNSegmentData(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe bl.notification_center.SwitchedKSNSegmentData* GetNativePointer() {
			return (bl.notification_center.SwitchedKSNSegmentData*)m_holder.GetValue();
		}
		public unsafe string KsnSegmentName {
			get {
				// The segment name is a narrow string at the next pointer-aligned offset, following the 4-byte field read
				// by KsnSegment.
				var result = new string(GetNarrowChars((eka.types.basic_string_char*)((nint)m_holder.GetValue() + System.IntPtr.Size)));
				// Keeps this wrapper reachable until the native read has finished and the managed
				// copy exists.
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Any non-matching type yields false, including a different wrapper class over the
			// same layout.
			var b = obj as SwitchedKSNSegmentData;
			if (b == null) {
				return false;
			}
			var res = this.KsnSegment == b.KsnSegment && this.KsnSegmentName == b.KsnSegmentName;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
}
