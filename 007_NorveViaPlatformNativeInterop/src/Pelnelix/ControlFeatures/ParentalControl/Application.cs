/*
 * Wraps a native parental-control application record and reads and writes its 64-bit id directly
 * in native memory. Equals compares the id, categories, name, path and restriction of two
 * wrappers.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3173517286U)]
	public partial class Application : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal Application(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3173517286U) {
		}

		internal unsafe Application(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3173517286U) {
		}

		protected unsafe Application(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected Application(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::cf.parental_control.Application* GetNativePointer() {
			return (global::cf.parental_control.Application*)GetNativeValue();
		}

		/// <summary>
		/// The id sits at the start of the native block as a signed 64-bit value, and the casts
		/// only reinterpret its bits. A stored -1 reads as 18446744073709551615, and writing that
		/// value back stores -1 again.
		/// </summary>
		public unsafe ulong ApplicationId {
			get {
				var result = (ulong)(*((long*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return result;
			}
			set {
				*((long*)GetNativeValue()) = (long)value;
				global::System.GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as Application;

			if (second == null) {
				return false;
			}

			// The && chain stops at the first member that differs. Categories are compared element
			// by element in order, so the same categories listed in a different order make the
			// records unequal.
			bool result = (this.ApplicationId == second.ApplicationId) && global::System.Linq.Enumerable.SequenceEqual(Categories, second.Categories) && (this.LocalizedName == second.LocalizedName) && (this.Path == second.Path) && (this.Restriction.Equals(second.Restriction));
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
