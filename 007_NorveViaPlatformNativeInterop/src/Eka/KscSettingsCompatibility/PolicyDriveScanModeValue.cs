/*
 * Wraps a small native block whose first four bytes hold a drive scan mode, exposing it as the
 * DriveScanMode enum for both reading and writing. Equals compares Value, Mandatory and Locked
 * with ==.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility {
	[NativeStructInfo(Id = 1767586378)]
	public partial class PolicyDriveScanModeValue : EkaStruct, IUnknownStruct {
		internal PolicyDriveScanModeValue(IStructHolder holder) : base(holder, 1767586378) { }
		internal unsafe PolicyDriveScanModeValue(IStructHolder owner, void* pointer) : base(owner, pointer, 1767586378) { }
		protected unsafe PolicyDriveScanModeValue(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected PolicyDriveScanModeValue(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// The native type is SmallBlock03, not a struct named after this class.
		/// </summary>
		internal unsafe ksc_settings_compatibility.SmallBlock03* AsNativePointer() {
			return (ksc_settings_compatibility.SmallBlock03*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.DriveScanMode Value {
			get {
				// The int is cast to DriveScanMode without a range check. A stored 7 comes back as
				// (DriveScanMode)7, even if no enum member has that value.
				int __value = *(int*)this.GetNativeValue();;
				global::System.GC.KeepAlive(this);
				return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.DriveScanMode)__value;
			}
			// Writes the enum's underlying int straight into native memory. Values outside the
			// defined members are stored as given.
			set {
				*(int*)this.GetNativeValue() = (int)value;
				global::System.GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyDriveScanModeValue;
			if (asT == null) {
				return false;
			}

			// Value compares by its underlying int. Mandatory and Locked use whatever == their
			// types define.
			bool result = this.Value == asT.Value && this.Mandatory == asT.Mandatory && this.Locked == asT.Locked;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
