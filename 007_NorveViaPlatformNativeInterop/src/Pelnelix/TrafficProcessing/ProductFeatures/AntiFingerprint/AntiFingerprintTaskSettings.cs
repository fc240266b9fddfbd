/*
 * Wraps native anti-fingerprint task settings and reads and writes the mode as a 32-bit integer at
 * the start of the native block. Equals compares the mode, the excluded URL list and two exclusion
 * flags.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2164236691U)]
	public partial class AntiFingerprintTaskSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal AntiFingerprintTaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2164236691U) {
		}

		internal unsafe AntiFingerprintTaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2164236691U) {
		}

		protected unsafe AntiFingerprintTaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected AntiFingerprintTaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.anti_fingerprint.AntiFingerprintTaskSettings* GetNativePointer() {
			return (global::traffic_processing.product_features.anti_fingerprint.AntiFingerprintTaskSettings*)GetNativeValue();
		}

		/// <summary>
		/// The integer is cast to Mode without a range check, so a stored 7 comes back as (Mode)7
		/// even if Mode has no such member. The setter writes the value's integer form back
		/// unchanged.
		/// </summary>
		public unsafe Mode Mode {
			get {
				var result = (Mode)(*((int*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return result;
			}
			set {
				*((int*)GetNativeValue()) = (int)value;
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// A null argument, or one that is not an AntiFingerprintTaskSettings, returns false before
		/// native memory is touched.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as AntiFingerprintTaskSettings;

			if (second == null) {
				return false;
			}

			// ExcludedUrls must hold the same entries in the same order, and the && chain stops at
			// the first member that differs.
			bool result = (this.Mode == second.Mode) && global::System.Linq.Enumerable.SequenceEqual(this.ExcludedUrls, second.ExcludedUrls) && (this.ExcludePartnerSites == second.ExcludePartnerSites) && (this.ExcludeIncompatibleSites == second.ExcludeIncompatibleSites);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
