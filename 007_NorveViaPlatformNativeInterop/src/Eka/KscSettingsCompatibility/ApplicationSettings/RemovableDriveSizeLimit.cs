/*
 * Represents the RemovableDriveSizeLimit group in native memory. Enabled is a policy value wrapped
 * over this struct's own address, and Equals compares Enabled and Size. Each accessor gets the
 * address through GetNativeValue and then calls GC.KeepAlive, so the wrapper outlives the use of
 * the raw pointer.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3772994906)]
	public partial class RemovableDriveSizeLimit : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The constructors differ only in whether a raw pointer is given and whether the id is
		/// fixed at 3772994906 or supplied by a subclass.
		/// </summary>
		internal RemovableDriveSizeLimit(IStructHolder holder) : base(holder, 3772994906) { }
		internal unsafe RemovableDriveSizeLimit(IStructHolder owner, void* pointer) : base(owner, pointer, 3772994906) { }
		protected unsafe RemovableDriveSizeLimit(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected RemovableDriveSizeLimit(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksc_settings_compatibility.ApplicationSettings.RemovableDriveSizeLimit* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.RemovableDriveSizeLimit*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled {
			get {
				ksc_settings_compatibility.ApplicationSettings.RemovableDriveSizeLimit* val = (ksc_settings_compatibility.ApplicationSettings.RemovableDriveSizeLimit*)this.GetNativeValue();
				// The child is not cached. Two reads of Enabled give two different
				// PolicyValuea0fc73cf objects, so compare them with Equals rather than by
				// reference.
				NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __value = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(this.m_holder, (void*)val);;
				global::System.GC.KeepAlive(this);
				return __value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			// A null argument returns false without touching native memory.
			if (obj == null) {
				return false;
			}

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.RemovableDriveSizeLimit;
			if (asT == null) {
				return false;
			}

			// Size is read only when the Enabled values match.
			bool result = this.Enabled.Equals(asT.Enabled) && this.Size.Equals(asT.Size);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
