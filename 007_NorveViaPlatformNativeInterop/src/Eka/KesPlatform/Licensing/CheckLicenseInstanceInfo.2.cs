/*
 * Wraps a native CheckLicenseInstanceInfo and exposes its nested records as wrapper objects tied
 * to this object's holder. Equals compares instances by calling Equals on those nested wrappers
 * and == on the scalar fields.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x1db32e40)]
	public partial class CheckLicenseInstanceInfo : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.CheckLicenseInstanceInfo* AsNativePointer() { return (kes_platform.licensing.CheckLicenseInstanceInfo*)GetNativeValue(); }
		
		
		internal CheckLicenseInstanceInfo(IStructHolder holder) : base(holder, 0x1db32e40) {
		}
		internal unsafe CheckLicenseInstanceInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x1db32e40) {}
		protected unsafe CheckLicenseInstanceInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected CheckLicenseInstanceInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// The getter wraps the pointer at the start of this struct as a CheckInfoT that shares
		/// m_holder, building a new wrapper on each read. The setter passes this struct's pointer
		/// and then value's pointer to NativeHelpers.CopyCheckInfo. A null value throws
		/// NullReferenceException on value.NativeValue before any copy takes place.
		/// </summary>
		public unsafe CheckInfoT ActiveLicenseCheckInfo { get { kes_platform.licensing.CheckLicenseInstanceInfo* nativeValue = (kes_platform.licensing.CheckLicenseInstanceInfo*)GetNativeValue(); var value = new CheckInfoT(m_holder, nativeValue); GC.KeepAlive(this); return value; } set { void* nativeStructNativeValue = value.NativeValue; NativeHelpers.CopyCheckInfo((kes_platform.licensing.check_info_t*)GetNativeValue(), (kes_platform.licensing.check_info_t*)nativeStructNativeValue); GC.KeepAlive(this); GC.KeepAlive(value); GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				CheckLicenseInstanceInfo objT = obj as CheckLicenseInstanceInfo;
				if (objT == null) { return false; }

				// && stops at the first mismatch, and each getter builds a new wrapper, so the
				// later nested wrappers are never built once an earlier field differs.
				bool eqRes = ((this.ActiveLicenseCheckInfo.Equals(objT.ActiveLicenseCheckInfo)) && (this.ReserveLicenseCheckInfo.Equals(objT.ReserveLicenseCheckInfo)) && (this.TrialHasBeenActivated == objT.TrialHasBeenActivated) && (this.TrialExpirationDate == objT.TrialExpirationDate) && (this.IsTrialPeriodOver == objT.IsTrialPeriodOver) && (this.ApplicationInfo.Equals(objT.ApplicationInfo)) && (this.LicensingState == objT.LicensingState) && (this.SlotId == objT.SlotId));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
