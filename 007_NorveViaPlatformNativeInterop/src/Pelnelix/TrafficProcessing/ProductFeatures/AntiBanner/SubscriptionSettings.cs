/*
 * Wraps native anti-banner subscription settings and reads and writes the enabled flag as the
 * first byte of the native block. Equals compares the flag and the subscription.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1254157998U)]
	public partial class SubscriptionSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal SubscriptionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1254157998U) {
		}

		internal unsafe SubscriptionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1254157998U) {
		}

		protected unsafe SubscriptionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected SubscriptionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.anti_banner.SubscriptionSettings* GetNativePointer() {
			return (global::traffic_processing.product_features.anti_banner.SubscriptionSettings*)GetNativeValue();
		}

		/// <summary>
		/// The getter treats any nonzero byte as true, so a stored 2 reads as true. The setter
		/// writes the bool as one byte, so writing that true back stores 1.
		/// </summary>
		public unsafe bool Enabled {
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				var result = (*((byte*)GetNativeValue())) != (byte)0;
				global::System.GC.KeepAlive(this);
				return result;
			}
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set {
				*((bool*)GetNativeValue()) = value;
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// MarshalAs U1 makes a native caller see the result as a one-byte bool; managed callers
		/// are unaffected.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as SubscriptionSettings;

			if (second == null) {
				return false;
			}

			// A null argument, or one that is not a SubscriptionSettings, returns false before any
			// native memory is read. Otherwise the flags are compared first, and Subscription is
			// compared only if they match.
			bool result = (this.Enabled == second.Enabled) && (this.Subscription == second.Subscription);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
