/*
 * Wraps a native license_necessity_t holding two GUIDs, converts each to System.Guid on read, and
 * compares instances on both values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x60925cda)]
	public partial class LicenseNecessityT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.license_necessity_t* AsNativePointer() { return (kes_platform.licensing.license_necessity_t*)GetNativeValue(); }
		
		
		internal LicenseNecessityT(IStructHolder holder) : base(holder, 0x60925cda) {
		}
		internal unsafe LicenseNecessityT(IStructHolder owner, void* pointer) : base(owner, pointer, 0x60925cda) {}
		protected unsafe LicenseNecessityT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected LicenseNecessityT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Reinterprets the start of the struct as a guid_t and converts it through
		/// NativeHelpers.ToGuid. Each read produces a new Guid value, and the property has no
		/// setter.
		/// </summary>
		public unsafe Guid ActiveLicenseNeeded { get { var value = NativeHelpers.ToGuid((NativeLayouts.guid_t*)GetNativeValue()); GC.KeepAlive(this); return value; } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				LicenseNecessityT objT = obj as LicenseNecessityT;
				if (objT == null) { return false; }

				// Guid == compares all 16 bytes by value, so separate reads of the same native
				// data compare equal.
				bool eqRes = ((this.ActiveLicenseNeeded == objT.ActiveLicenseNeeded) && (this.ReserveLicenseNeeded == objT.ReserveLicenseNeeded));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
