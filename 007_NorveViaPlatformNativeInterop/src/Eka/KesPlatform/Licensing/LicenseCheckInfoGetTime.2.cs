/*
 * Wraps a native LicenseCheckInfoGetTime that holds two timestamps. Each stored datetime_t is
 * converted to a DateTime on every read, and instances are compared on both timestamps.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0xde47d718)]
	public partial class LicenseCheckInfoGetTime : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.LicenseCheckInfoGetTime* AsNativePointer() { return (kes_platform.licensing.LicenseCheckInfoGetTime*)GetNativeValue(); }
		
		
		internal LicenseCheckInfoGetTime(IStructHolder holder) : base(holder, 0xde47d718) {
		}
		internal unsafe LicenseCheckInfoGetTime(IStructHolder owner, void* pointer) : base(owner, pointer, 0xde47d718) {}
		protected unsafe LicenseCheckInfoGetTime(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected LicenseCheckInfoGetTime(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Copies the datetime_t at the start of the struct into a local, then converts it to a
		/// DateTime through NativeHelpers.FromUnixSeconds. The property is read-only.
		/// </summary>
		public unsafe DateTime ActiveLicenseGetTime { get { datetime_t sig; kes_platform.licensing.LicenseCheckInfoGetTime* pValue = (kes_platform.licensing.LicenseCheckInfoGetTime*)GetNativeValue(); sig = *(datetime_t*)pValue; var value = NativeHelpers.FromUnixSeconds(sig); GC.KeepAlive(this); return value; } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				LicenseCheckInfoGetTime objT = obj as LicenseCheckInfoGetTime;
				if (objT == null) { return false; }

				// DateTime == compares ticks only and ignores Kind, so two values converted the
				// same way compare equal however their Kind was set.
				bool eqRes = ((this.ActiveLicenseGetTime == objT.ActiveLicenseGetTime) && (this.ReserveLicenseGetTime == objT.ReserveLicenseGetTime));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
