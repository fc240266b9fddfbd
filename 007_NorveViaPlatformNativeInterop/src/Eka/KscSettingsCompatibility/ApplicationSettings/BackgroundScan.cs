/*
 * Presents the BackgroundScan settings group from native memory, with EnableIdleScan as its only
 * exposed policy value. Equals treats two instances as equal when their EnableIdleScan values
 * compare equal, so two different memory blocks can still compare equal.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4216748495)]
	public class BackgroundScan : EkaStruct, IUnknownStruct {
		internal BackgroundScan(IStructHolder holder) : base(holder, 4216748495) { }
		internal unsafe BackgroundScan(IStructHolder owner, void* pointer) : base(owner, pointer, 4216748495) { }
		protected unsafe BackgroundScan(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected BackgroundScan(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.ApplicationSettings.BackgroundScan* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.BackgroundScan*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableIdleScan {
			get {
				ksc_settings_compatibility.ApplicationSettings.BackgroundScan* val = (ksc_settings_compatibility.ApplicationSettings.BackgroundScan*)this.GetNativeValue();
				// The child wrapper receives this struct's address unchanged, so it views the
				// start of the BackgroundScan block. Repeated reads return distinct wrapper
				// objects.
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(this.m_holder, (void*)val);;
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			// Null, and any object that fails the `as` cast, returns false before any native
			// memory is read. Subclasses of BackgroundScan pass the cast.
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.BackgroundScan;
			if (asT == null) {
				return false;
			}

			bool result = this.EnableIdleScan.Equals(asT.EnableIdleScan);

			// These calls keep both wrappers reachable through the native reads done by the
			// property getters.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
