/*
 * Maps the RemovableDrivesScan settings group from native memory. OnConnectScanAction returns a
 * PolicyDriveScanModeValue built on this struct's own address and holder. Equals compares four
 * settings in a chain that stops at the first difference.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3275668167)]
	public partial class RemovableDrivesScan : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal forms use id 3275668167, the attribute's value. The protected forms accept
		/// any id from a subclass.
		/// </summary>
		internal RemovableDrivesScan(IStructHolder holder) : base(holder, 3275668167) { }
		internal unsafe RemovableDrivesScan(IStructHolder owner, void* pointer) : base(owner, pointer, 3275668167) { }
		protected unsafe RemovableDrivesScan(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected RemovableDrivesScan(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.ApplicationSettings.RemovableDrivesScan* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.RemovableDrivesScan*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDriveScanModeValue OnConnectScanAction {
			get {
				ksc_settings_compatibility.ApplicationSettings.RemovableDrivesScan* val = (ksc_settings_compatibility.ApplicationSettings.RemovableDrivesScan*)this.GetNativeValue();
				// The new wrapper is given this struct's m_holder and address. Nothing is cached,
				// so each read allocates a new object.
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDriveScanModeValue __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDriveScanModeValue(this.m_holder, (void*)val);;
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.RemovableDrivesScan;
			if (asT == null) {
				return false;
			}

			// The order is OnConnectScanAction, DriveMaxSizeLimit, ShowProgressBar,
			// DisableScanStopping. The first difference ends the comparison, and later getters are
			// not called.
			bool result = this.OnConnectScanAction.Equals(asT.OnConnectScanAction) && this.DriveMaxSizeLimit.Equals(asT.DriveMaxSizeLimit) && this.ShowProgressBar.Equals(asT.ShowProgressBar) && this.DisableScanStopping.Equals(asT.DisableScanStopping);

			// The reachability of both operands is extended past the getters' native reads.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
