/*
 * Wraps native parental-control game settings and exposes the age-rating block as an EnabledValue
 * view that shares this holder. Equals compares that view, the adult-content flag and the content
 * category list.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1487575664U)]
	public partial class GameSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal GameSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1487575664U) {
		}

		internal unsafe GameSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1487575664U) {
		}

		protected unsafe GameSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected GameSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::cf.parental_control.GameSettings* GetNativePointer() {
			return (global::cf.parental_control.GameSettings*)GetNativeValue();
		}

		/// <summary>
		/// The age-rating value starts at the beginning of the native block. Each get wraps it in a
		/// new EnabledValue that shares this holder, so two reads give different objects.
		/// </summary>
		public unsafe EnabledValue BlockByAgeRating {
			get {
				var @field = (global::NativeLayouts.NativeEnabledValue*)GetNativeValue();
				var result = new EnabledValue(this.m_holder, @field);
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as GameSettings;

			if (second == null) {
				return false;
			}

			// BlockByAgeRating is compared with Equals rather than == because each read yields a
			// new wrapper. The category lists must match element by element in the same order, and
			// the chain stops at the first mismatch.
			bool result = this.BlockByAgeRating.Equals(second.BlockByAgeRating) && (this.BlockByAdultContentCategoriesEnabled == second.BlockByAdultContentCategoriesEnabled) && global::System.Linq.Enumerable.SequenceEqual(this.ApplicationContentCategories, second.ApplicationContentCategories);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
