/*
 * Wraps the native CheckLicensesInfo, which gathers license check records. The primary instance is
 * exposed as a CheckLicenseInstanceInfo that shares this object's holder, and the secondary
 * instances and their timestamps are exposed as sequences. Equals walks through all of them, and
 * every read goes through the base-class pointer followed by GC.KeepAlive.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x84d400ec)]
	public partial class CheckLicensesInfo : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.CheckLicensesInfo* AsNativePointer() { return (kes_platform.licensing.CheckLicensesInfo*)GetNativeValue(); }
		
		
		internal CheckLicensesInfo(IStructHolder holder) : base(holder, 0x84d400ec) {
		}
		internal unsafe CheckLicensesInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x84d400ec) {}
		protected unsafe CheckLicensesInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected CheckLicensesInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Each get builds a new CheckLicenseInstanceInfo over the pointer at the start of this
		/// struct. Set passes both native pointers to NativeHelpers.CopyCheckLicenseInstanceInfo,
		/// this struct first, and keeps both wrappers alive until that call returns.
		/// </summary>
		public unsafe CheckLicenseInstanceInfo PrimaryLicenseInstanceInfo { get { kes_platform.licensing.CheckLicensesInfo* nativeValue = (kes_platform.licensing.CheckLicensesInfo*)GetNativeValue(); var value = new CheckLicenseInstanceInfo(m_holder, nativeValue); GC.KeepAlive(this); return value; } set { void* nativeStructNativeValue = value.NativeValue; NativeHelpers.CopyCheckLicenseInstanceInfo((kes_platform.licensing.CheckLicenseInstanceInfo*)GetNativeValue(), (kes_platform.licensing.CheckLicenseInstanceInfo*)nativeStructNativeValue); GC.KeepAlive(this); GC.KeepAlive(value); GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				CheckLicensesInfo objT = obj as CheckLicensesInfo;
				if (objT == null) { return false; }

				// The secondary instances and their get times are compared with SequenceEqual, so
				// both count and order must match: two lists holding the same records in swapped
				// order are unequal.
				bool eqRes = ((this.PrimaryLicenseInstanceInfo.Equals(objT.PrimaryLicenseInstanceInfo)) && (this.PrimaryLicenseInstanceInfoGetTime.Equals(objT.PrimaryLicenseInstanceInfoGetTime)) && (this.SecondaryLicenseInstancesInfo.SequenceEqual(objT.SecondaryLicenseInstancesInfo)) && (this.SecondaryLicenseInstancesInfoGetTime.SequenceEqual(objT.SecondaryLicenseInstancesInfoGetTime)) && (this.PreinstalledActivationCode == objT.PreinstalledActivationCode) && (this.LicenseState == objT.LicenseState) && (this.ActivationResults.Equals(objT.ActivationResults)) && (this.SubscriptionStatus == objT.SubscriptionStatus) && (this.IsLicenseRenewAvailable == objT.IsLicenseRenewAvailable) && (this.LicenseNecessity.Equals(objT.LicenseNecessity)));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
