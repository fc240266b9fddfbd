/*
 * Wraps a native per-tracking-service setting and exposes the service id, which is stored as a
 * 32-bit integer at the start of the native block. Equals compares the id and the processing mode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3044255268U)]
	public partial class TrackingServiceSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		/// <summary>
		/// Both internal constructors pass the same id as the NativeStructInfo attribute, while the
		/// protected ones let a derived type supply its own.
		/// </summary>
		internal TrackingServiceSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3044255268U) {
		}

		internal unsafe TrackingServiceSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3044255268U) {
		}

		protected unsafe TrackingServiceSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected TrackingServiceSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.dnt.TrackingServiceSettings* GetNativePointer() {
			return (global::traffic_processing.product_features.dnt.TrackingServiceSettings*)GetNativeValue();
		}

		/// <summary>
		/// The casts keep the bits, so a stored -2 reads as 4294967294, and the setter stores it
		/// back as -2.
		/// </summary>
		public unsafe uint TrackingServiceId {
			get {
				var result = (uint)(*((int*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return result;
			}
			set {
				*((int*)GetNativeValue()) = (int)value;
				global::System.GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as TrackingServiceSettings;

			if (second == null) {
				return false;
			}

			// ProcessingMode is read only when the ids match. A null argument, or one that is not
			// a TrackingServiceSettings, has already returned false above.
			bool result = (this.TrackingServiceId == second.TrackingServiceId) && (this.ProcessingMode == second.ProcessingMode);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
