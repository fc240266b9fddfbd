/*
 * Wraps the PromoSettings group in native memory and compares two such groups. UseK2BIntegration
 * returns a child policy wrapper built over this struct's own address. Equals checks it together
 * with DisableIpmUpdateAfterLicenseExpiration.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2817707328)]
	public partial class PromoSettings : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors tie the instance to id 2817707328, which matches the
		/// attribute. The protected ones take an explicit id for subclasses.
		/// </summary>
		internal PromoSettings(IStructHolder holder) : base(holder, 2817707328) { }
		internal unsafe PromoSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2817707328) { }
		protected unsafe PromoSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected PromoSettings(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.ApplicationSettings.PromoSettings* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.PromoSettings*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseK2BIntegration {
			get {
				ksc_settings_compatibility.ApplicationSettings.PromoSettings* val = (ksc_settings_compatibility.ApplicationSettings.PromoSettings*)this.GetNativeValue();
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(this.m_holder, (void*)val);;
				// This runs after the child is built, so this wrapper stays reachable until the
				// raw pointer has been handed to the child's constructor.
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PromoSettings;
			if (asT == null) {
				return false;
			}

			// The && chain stops at the first mismatch. If UseK2BIntegration differs,
			// DisableIpmUpdateAfterLicenseExpiration is never read.
			bool result = this.UseK2BIntegration.Equals(asT.UseK2BIntegration) && this.DisableIpmUpdateAfterLicenseExpiration.Equals(asT.DisableIpmUpdateAfterLicenseExpiration);

			// Both this and obj are kept reachable until the getters above have finished with
			// native memory.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
