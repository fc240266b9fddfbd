/*
 * Wraps a native parameter record whose only exposed field is an optional 32-bit app id at offset
 * 0. AppId reads that field on each call and returns null when it is absent. Equals compares the
 * two AppId values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
	[NativeStructInfo(Id = 3298093378u)]
	public class CommercialLicenseParams : EkaStruct, IUnknownStruct {
		internal CommercialLicenseParams(IStructHolder holder) : base(holder, 3298093378u) {
		}
		internal unsafe CommercialLicenseParams(IStructHolder owner, void* pointer) : base(owner, pointer, 3298093378u) {
		}
		protected unsafe CommercialLicenseParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CommercialLicenseParams(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.CommercialLicenseParams* v() {
			return (ucp.licensing.CommercialLicenseParams*)m_holder.GetValue();
		}
		public unsafe uint? AppId {
			get {
				// Reads the field again on every call, so a later change in native memory shows up
				// on the next get.
				uint? value = NativeBridge.ToNullableUInt32((eka.OptionalUInt32*)m_holder.GetValue());
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			CommercialLicenseParams other = obj as CommercialLicenseParams;
			if (other == null) {
				return false;
			}
			bool result;
			uint? otherAppId;
			uint? appId = AppId;
			otherAppId = other.AppId;
			// Two absent ids compare equal; an absent id never equals a present one, including a
			// present 0.
			result = appId.Equals(otherAppId);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
