/*
 * Wraps native do-not-track task settings and defines their equality, which compares twelve
 * members.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2029688925U)]
	public partial class TaskSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2029688925U) {
		}

		internal unsafe TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2029688925U) {
		}

		protected unsafe TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		/// <summary>
		/// Reinterprets the same block as the native TaskSettings type; no data is read here.
		/// </summary>
		internal unsafe global::traffic_processing.product_features.dnt.TaskSettings* GetNativePointer() {
			return (global::traffic_processing.product_features.dnt.TaskSettings*)GetNativeValue();
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as TaskSettings;

			if (second == null) {
				return false;
			}

			// The twelve members are compared in order, and the chain stops at the first mismatch.
			// ExcludedUrls and BlockedSocialNetworks are compared element by element, so the same
			// entries in a different order differ. A list still counts when its switch, such as
			// BlockSocialNetworks, is off. EnableVerboseTrace takes part too, so two settings that
			// differ only in tracing are unequal.
			bool result = (this.Mode == second.Mode) && global::System.Linq.Enumerable.SequenceEqual(this.ExcludedUrls, second.ExcludedUrls) && (this.ExcludePartnerSites == second.ExcludePartnerSites) && (this.ExcludeIncompatibleSites == second.ExcludeIncompatibleSites) && (this.BlockSocialNetworks == second.BlockSocialNetworks) && global::System.Linq.Enumerable.SequenceEqual(this.BlockedSocialNetworks, second.BlockedSocialNetworks) && (this.BlockWebAnalytics == second.BlockWebAnalytics) && (this.BlockAdAgencies == second.BlockAdAgencies) && (this.BlockWebBugs == second.BlockWebBugs) && (this.AddTrackingNoise == second.AddTrackingNoise) && (this.AddDntHttpHeader == second.AddDntHttpHeader) && (this.EnableVerboseTrace == second.EnableVerboseTrace);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
