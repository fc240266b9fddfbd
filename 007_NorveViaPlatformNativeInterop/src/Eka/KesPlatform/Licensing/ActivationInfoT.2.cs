/*
 * Wraps a native activation_info_t record through the pointer that the base class keeps. The
 * constructors bind the wrapper either to a holder or to an existing pointer, the properties read
 * and write fields directly through that pointer, and Equals compares two wrappers field by field.
 * Each raw access is followed by GC.KeepAlive, so the wrapper stays reachable until the access
 * finishes.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x0338c9d0)]
	public partial class ActivationInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.activation_info_t* AsNativePointer() { return (kes_platform.licensing.activation_info_t*)GetNativeValue(); }
		
		
		internal ActivationInfoT(IStructHolder holder) : base(holder, 0x0338c9d0) {
		}
		internal unsafe ActivationInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0x0338c9d0) {}
		protected unsafe ActivationInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected ActivationInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Reads and writes the first four bytes of the native struct as an int. GC.KeepAlive after
		/// the access stops this wrapper from being collected while the raw pointer is still in
		/// use.
		/// </summary>
		public unsafe int AutoActivationResult { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return value; } set { *(int*)GetNativeValue() = value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				ActivationInfoT objT = obj as ActivationInfoT;
				if (objT == null) { return false; }

				bool eqRes = ((this.AutoActivationResult == objT.AutoActivationResult) && (this.AutoUpdateResult == objT.AutoUpdateResult) && (this.ReservedCheckResult == objT.ReservedCheckResult) && (this.ActiveLicenseLastAutoUpdateTime == objT.ActiveLicenseLastAutoUpdateTime) && (this.ReservedCodeLastCheckTime == objT.ReservedCodeLastCheckTime));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
