/*
 * Wraps a native category record and exposes its Guid id as read-only. Equals compares the id, the
 * localized name and the blocked flag.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3506322539U)]
	public partial class Category : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal Category(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3506322539U) {
		}

		internal unsafe Category(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3506322539U) {
		}

		protected unsafe Category(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected Category(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::cf.parental_control.Category* GetNativePointer() {
			return (global::cf.parental_control.Category*)GetNativeValue();
		}

		/// <summary>
		/// The guid lies at the start of the native block and is passed to Module1.ReadGuid as a
		/// guid_t pointer. There is no setter, so the id cannot be changed through this property.
		/// </summary>
		public unsafe global::System.Guid CategoryId {
			get {
				var result = global::Module1.ReadGuid((global::NativeLayouts.guid_t*)(GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			// The as cast also accepts subclasses of Category, so a derived instance can compare
			// equal.
			var second = obj as Category;

			if (second == null) {
				return false;
			}

			// Guid == compares values, and string == compares contents ordinally, so names that
			// differ only by case make two categories unequal.
			bool result = (CategoryId == second.CategoryId) && (LocalizedName == second.LocalizedName) && (IsBlocked == second.IsBlocked);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
