/*
 * Wraps a native social-network entry and exposes its numeric id, which is stored as a 32-bit
 * integer at the start of the native block. Equals compares the id and the name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1526313662U)]
	public partial class SocialNetwork : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal SocialNetwork(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1526313662U) {
		}

		internal unsafe SocialNetwork(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1526313662U) {
		}

		protected unsafe SocialNetwork(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected SocialNetwork(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.dnt.SocialNetwork* GetNativePointer() {
			return (global::traffic_processing.product_features.dnt.SocialNetwork*)GetNativeValue();
		}

		/// <summary>
		/// The int and uint casts only reinterpret the bits, so a stored -1 reads as 4294967295,
		/// and writing 4294967295 stores -1 again.
		/// </summary>
		public unsafe uint Id {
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

		/// <summary>
		/// MarshalAs U1 marshals the result as a one-byte bool for native callers. A null argument,
		/// or one that is not a SocialNetwork, returns false.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as SocialNetwork;

			if (second == null) {
				return false;
			}

			// Name is compared with ==. The id comparison runs first, and the name is read only
			// when the ids match.
			bool result = (this.Id == second.Id) && (this.Name == second.Name);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
