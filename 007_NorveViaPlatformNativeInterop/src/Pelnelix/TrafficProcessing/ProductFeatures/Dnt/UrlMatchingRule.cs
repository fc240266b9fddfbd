/*
 * Wraps a native URL matching rule whose mask is a character buffer at the start of the native
 * block. UrlMask reads and writes that buffer through Module1 helpers, and Equals compares the
 * mask and the whole-domain flag.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt {
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1568501882U)]
	public partial class UrlMatchingRule : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.UI.Framework.Pelnelix.NativeStructs.IUnknownStruct {
		internal UrlMatchingRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1568501882U) {
		}

		internal unsafe UrlMatchingRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1568501882U) {
		}

		protected unsafe UrlMatchingRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}

		protected UrlMatchingRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
		}

		internal unsafe global::traffic_processing.product_features.dnt.UrlMatchingRule* GetNativePointer() {
			return (global::traffic_processing.product_features.dnt.UrlMatchingRule*)GetNativeValue();
		}

		public unsafe string UrlMask {
			get {
				// Each get copies the buffer into a new string, so a string that has been returned
				// does not follow later writes.
				var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return result;
			}
			set {
				// The value is written straight into the native buffer through
				// Module1.WriteNativeChars; no managed copy is kept.
				global::Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var second = obj as UrlMatchingRule;

			if (second == null) {
				return false;
			}

			// String == compares ordinally and is case-sensitive, so the masks "*.Example.com" and
			// "*.example.com" make two rules unequal.
			bool result = (this.UrlMask == second.UrlMask) && (this.ApplyToWholeDomain == second.ApplyToWholeDomain);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			return result;
		}
	}
}
