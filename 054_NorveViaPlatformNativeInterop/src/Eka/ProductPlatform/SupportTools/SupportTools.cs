/*
 * Wraps three native support-tool structs from an IStructHolder: a session configuration, a single
 * key/value help URL parameter, and startup information holding a list of those parameters plus a
 * start time. Properties read the holder's current pointer at fixed offsets. Strings come back as
 * new managed copies with no setter, flags can be read and written in place, and the list is
 * exposed through a HelpUrlParamList view. StartupInfo.Equals uses HelpUrlParam.Equals for its
 * list comparison, so two parameter lists match only when every key and value match in order.
 */
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
	[NativeStructInfo(Id = 0x4a0be718u)]
	public partial class SessionConfig : EkaStruct, IUnknownStruct {
		/// <summary>
		/// Tags the base with the type id 0x4a0be718 from the attribute.
		/// </summary>
		internal SessionConfig(IStructHolder holder) : base(holder, 0x4a0be718u) {
		}
		internal unsafe SessionConfig(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4a0be718u) {
		}
		protected unsafe SessionConfig(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected SessionConfig(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.support_tools.SessionConfig* GetNativePointer() {
			return (product_platform.support_tools.SessionConfig*)m_holder.GetValue();
		}
		public unsafe string HelpUrlTemplate {
			get {
				// The template string starts at offset 4, and the four flags follow at offsets 36
				// through 39.
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 4)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe bool RecordingEnabled {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// Any nonzero byte reads as true, and the setter writes back one byte at the same
				// offset.
				var result = *(byte*)((nint)m_holder.GetValue() + 36) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 36) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool LowLevelTracesEnabled {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 37) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 37) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool UseGdiForRecording {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 38) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 38) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool RunGsiAfterFinish {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 39) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 39) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as SessionConfig;
			if (b == null) {
				return false;
			}
			// ErrorScenario is compared first, then the template and the four flags, and the first
			// difference ends the comparison.
			var res = this.ErrorScenario == b.ErrorScenario && this.HelpUrlTemplate == b.HelpUrlTemplate && this.RecordingEnabled == b.RecordingEnabled && this.LowLevelTracesEnabled == b.LowLevelTracesEnabled && this.UseGdiForRecording == b.UseGdiForRecording && this.RunGsiAfterFinish == b.RunGsiAfterFinish;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
	[NativeStructInfo(Id = 0x4aa60eebu)]
	public partial class HelpUrlParam : EkaStruct, IUnknownStruct {
		internal HelpUrlParam(IStructHolder holder) : base(holder, 0x4aa60eebu) {
		}
		internal unsafe HelpUrlParam(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4aa60eebu) {
		}
		protected unsafe HelpUrlParam(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected HelpUrlParam(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.support_tools.HelpUrlParam* GetNativePointer() {
			return (product_platform.support_tools.HelpUrlParam*)m_holder.GetValue();
		}
		public unsafe string Key {
			get {
				// Key lies at offset 0 and Val at offset 32, so the two wide strings sit 32 bytes
				// apart.
				var result = new string(GetWideChars((eka.types.basic_string_char16*)m_holder.GetValue()));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string Val {
			get {
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 32)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as HelpUrlParam;
			if (b == null) {
				return false;
			}
			// Both fields use ordinal string equality, so a difference only in letter case makes
			// two parameters unequal.
			var res = this.Key == b.Key && this.Val == b.Val;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
	[NativeStructInfo(Id = 0xbe944e35u)]
	public partial class StartupInfo : EkaStruct, IUnknownStruct {
		internal StartupInfo(IStructHolder holder) : base(holder, 0xbe944e35u) {
		}
		internal unsafe StartupInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xbe944e35u) {
		}
		protected unsafe StartupInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected StartupInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.support_tools.StartupInfo* GetNativePointer() {
			return (product_platform.support_tools.StartupInfo*)m_holder.GetValue();
		}
		public unsafe System.Collections.Generic.IList<HelpUrlParam> OnlineHelpParams {
			get {
				// Anchors a new HelpUrlParamList at offset 0 of this struct, owned by m_holder, on
				// every access.
				var structHolderFieldReference = new StructHolderFieldReference(m_holder, m_holder.GetValue());
				var result = new HelpUrlParamList(structHolderFieldReference);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe System.DateTime SessionStartTime {
			get {
				datetime_t* ptr = (datetime_t*)((void*)m_holder.GetValue());
				// The native datetime_t is copied out from offset 24 before ToDateTime converts
				// it.
				datetime_t datetime = *(datetime_t*)((nint)ptr + 24);
				var result = ToDateTime(datetime);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as StartupInfo;
			if (b == null) {
				return false;
			}
			// Both lists and both times are read before any comparison, so each wrapper builds its
			// list view and converts its time even when the lists differ.
			var onlineHelpParams = this.OnlineHelpParams;
			var onlineHelpParams2 = b.OnlineHelpParams;
			var sessionStartTime = this.SessionStartTime;
			var sessionStartTime2 = b.SessionStartTime;
			// DateTime == compares ticks only, so two times with equal ticks but different Kind
			// count as equal.
			var res = onlineHelpParams.SequenceEqual(onlineHelpParams2) && this.OtherInstancesState == b.OtherInstancesState && sessionStartTime == sessionStartTime2;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
}
