/*
 * Gives managed access to the QuarantineStorage group held in native memory. QuarantineUseLimit
 * yields a policy-value wrapper over the same holder and address. Equals compares
 * QuarantineUseLimit, QuarantineLimitMB and QuarantineWarningThresholdPercent in that order.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings {
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1069354149)]
	public partial class QuarantineStorage : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The id, 1069354149, is the same one named in the NativeStructInfo attribute.
		/// </summary>
		internal QuarantineStorage(IStructHolder holder) : base(holder, 1069354149) { }
		internal unsafe QuarantineStorage(IStructHolder owner, void* pointer) : base(owner, pointer, 1069354149) { }
		protected unsafe QuarantineStorage(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected QuarantineStorage(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// Returns the same address the properties read from, typed as the native struct. The
		/// wrapper must stay reachable for any use of it.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.QuarantineStorage* AsNativePointer() {
			return (ksc_settings_compatibility.ApplicationSettings.QuarantineStorage*)this.GetNativeValue();
		}
		public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf QuarantineUseLimit {
			get {
				ksc_settings_compatibility.ApplicationSettings.QuarantineStorage* val = (ksc_settings_compatibility.ApplicationSettings.QuarantineStorage*)this.GetNativeValue();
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

			// Subclasses of QuarantineStorage pass this cast, so a derived instance can equal a
			// base one if all three settings match.
			var asT = obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.QuarantineStorage;
			if (asT == null) {
				return false;
			}

			// For example, equal use limits but different QuarantineLimitMB values give false.
			// QuarantineWarningThresholdPercent is then not read at all.
			bool result = this.QuarantineUseLimit.Equals(asT.QuarantineUseLimit) && this.QuarantineLimitMB.Equals(asT.QuarantineLimitMB) && this.QuarantineWarningThresholdPercent.Equals(asT.QuarantineWarningThresholdPercent);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);

			return result;
		}
	}
}
