/*
 * Wraps one traffic-monitor port entry in native memory. Enabled reads and writes the first byte
 * as a bool, and Equals compares Enabled, Port and Description with ==.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 457367584)]
	public partial class PortSettings : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors use id 457367584, the same as the attribute.
		/// </summary>
		internal PortSettings(IStructHolder holder) : base(holder, 457367584) { }
		internal unsafe PortSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 457367584) { }
		protected unsafe PortSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected PortSettings(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.PortSettings* AsNativePointer() {
			return (ksc_settings_compatibility.TrafficMonitorSettings.PortSettings*)this.GetNativeValue();
		}
		public unsafe bool Enabled {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Any nonzero byte reads as true, so 0x02 gives true, not only 1.
				bool __value = *(byte*)this.GetNativeValue() != 0;;
				global::System.GC.KeepAlive(this);
				return __value;
			}
			// The setter writes a C# bool, which stores 1 for true and 0 for false. A value read
			// back after a set is therefore 0 or 1.
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				*(bool*)this.GetNativeValue() = value;
				global::System.GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.PortSettings;
			if (asT == null) {
				return false;
			}

			// Enabled compares as bool. Port and Description use the == their types define, which
			// for a reference type without an overload means reference equality.
			bool result = this.Enabled == asT.Enabled && this.Port == asT.Port && this.Description == asT.Description;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
