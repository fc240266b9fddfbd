/*
 * Wraps a native block that begins with an enabled-string value and exposes that value as an
 * EnabledString2 view sharing this wrapper's holder. Equality delegates entirely to that view.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.ControlFeatures {
	/// <summary>
	/// The Id repeats the number the internal constructors pass to the base; the protected
	/// constructors let a derived type pass its own.
	/// </summary>
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3259184266U)]
	public class EnabledString16 : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal EnabledString16(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3259184266U) {
		}

		internal unsafe EnabledString16(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3259184266U) {
		}

		protected unsafe EnabledString16(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected EnabledString16(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::cf.EnabledString16* GetNativePointer() {
			return (global::cf.EnabledString16*)GetNativeValue();
		}

		/// <summary>
		/// Each get builds a new EnabledString2 over the start of the native block, so two reads
		/// are distinct objects and must be compared with Equals.
		/// </summary>
		public unsafe EnabledString2 Value {
			get {
				var field = (global::NativeLayouts.NativeEnabledString*)GetNativeValue();
				var result = new EnabledString2(this.m_holder, field);
				// Keeps this wrapper reachable until the pointer from GetNativeValue has been
				// handed on.
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as EnabledString16;

			if (second == null) {
				return false;
			}

			bool result = this.Value.Equals(second.Value);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
