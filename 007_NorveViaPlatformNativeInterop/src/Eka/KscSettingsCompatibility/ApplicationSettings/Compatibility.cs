/*
 * Exposes the Compatibility settings group stored in native memory through one policy value,
 * CompatibleWithRemoteAdminTool, and gives it value equality. The property, AsNativePointer and
 * Equals all start from the address returned by GetNativeValue, cast to the matching native struct
 * type.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3023142648)]
	public class Compatibility : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors use the same id, 3023142648, as the NativeStructInfo attribute
		/// above. The protected ones forward whatever id a subclass passes.
		/// </summary>
		internal Compatibility(IStructHolder holder) : base(holder, 3023142648) { }
		internal unsafe Compatibility(IStructHolder owner, void* pointer) : base(owner, pointer, 3023142648) { }
		protected unsafe Compatibility(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Compatibility(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.ApplicationSettings.Compatibility* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.Compatibility*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf CompatibleWithRemoteAdminTool {
			get {
				ksc_settings_compatibility.ApplicationSettings.Compatibility* val = (ksc_settings_compatibility.ApplicationSettings.Compatibility*)this.GetNativeValue();
				// The cast to the typed native pointer and back to void* leaves the address
				// unchanged.
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(this.m_holder, (void*)val);;
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Compatibility;
			if (asT == null) {
				return false;
			}

			// This delegates to the PolicyValuea0fc73cf Equals, so the result is only as deep as
			// that type's comparison.
			bool result = this.CompatibleWithRemoteAdminTool.Equals(asT.CompatibleWithRemoteAdminTool);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
