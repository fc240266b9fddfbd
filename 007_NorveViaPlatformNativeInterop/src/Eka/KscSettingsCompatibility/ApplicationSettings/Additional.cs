/*
 * Wraps native memory as the Additional settings group: UpgradeWithoutReboot hands out a child
 * policy-value wrapper, and Equals compares two groups through it. Each read gets the raw address
 * from GetNativeValue and ends with GC.KeepAlive, so the wrapper cannot be collected while that
 * address is in use.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3964874920)]
	public class Additional : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors fix the id to the NativeStructInfo value; the protected ones
		/// let a subclass supply its own id.
		/// </summary>
		internal Additional(IStructHolder holder) : base(holder, 3964874920) { }
		internal unsafe Additional(IStructHolder owner, void* pointer) : base(owner, pointer, 3964874920) { }
		protected unsafe Additional(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Additional(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// There is no GC.KeepAlive here, so the caller must keep this wrapper reachable while it
		/// uses the pointer.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.Additional* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.Additional*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UpgradeWithoutReboot {
			get {
				ksc_settings_compatibility.ApplicationSettings.Additional* val = (ksc_settings_compatibility.ApplicationSettings.Additional*)this.GetNativeValue();
				// Each read creates a new wrapper that shares this holder and starts at this
				// struct's own address.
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

			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Additional;
			if (asT == null) {
				return false;
			}

			bool result = this.UpgradeWithoutReboot.Equals(asT.UpgradeWithoutReboot);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
