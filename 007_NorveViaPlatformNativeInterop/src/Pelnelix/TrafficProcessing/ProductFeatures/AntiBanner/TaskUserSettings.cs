/*
 * Wraps native anti-banner task settings, with the enabled flag stored as the first byte of the
 * native block. Equals compares the flag, the use-switches and the domain, URL-mask and
 * subscription lists.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 651392564U)]
	public partial class TaskUserSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal TaskUserSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 651392564U) {
		}

		internal unsafe TaskUserSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 651392564U) {
		}

		protected unsafe TaskUserSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected TaskUserSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.anti_banner.TaskUserSettings* GetNativePointer() {
			return (global::traffic_processing.product_features.anti_banner.TaskUserSettings*)GetNativeValue();
		}

		/// <summary>
		/// Any nonzero byte reads as true, so a stored 5 gives true. Setting stores one byte: 1 for
		/// true and 0 for false.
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

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			// A null argument, or anything other than a TaskUserSettings or a subclass of it,
			// gives false.
			var second = obj as TaskUserSettings;

			if (second == null) {
				return false;
			}

			// The chain stops at the first difference. Each list is compared element by element in
			// order, so a white list holding the same domains in another order is unequal. A list
			// still counts when its Use switch is off, so two settings that differ only in an
			// unused list are unequal.
			bool result = (this.Enabled == second.Enabled) && (this.UseDomainWhiteList == second.UseDomainWhiteList) && global::System.Linq.Enumerable.SequenceEqual(this.DomainWhiteList, second.DomainWhiteList) && (this.UsePartnersWhiteList == second.UsePartnersWhiteList) && (this.UseRequestUrlMaskWhiteList == second.UseRequestUrlMaskWhiteList) && global::System.Linq.Enumerable.SequenceEqual(this.RequestUrlMaskWhiteList, second.RequestUrlMaskWhiteList) && (this.UseRequestUrlMaskBlackList == second.UseRequestUrlMaskBlackList) && global::System.Linq.Enumerable.SequenceEqual(this.RequestUrlMaskBlackList, second.RequestUrlMaskBlackList) && global::System.Linq.Enumerable.SequenceEqual(this.SubscriptionsSettings, second.SubscriptionsSettings);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
