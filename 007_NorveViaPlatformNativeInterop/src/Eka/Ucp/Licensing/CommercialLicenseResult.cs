/*
 * Wraps a native result record holding two lists of CommercialLicenseInfo, one at offset 0 and one
 * at offset 16. Each getter builds a CommercialLicenseInfoList over a StructHolderFieldReference
 * made from this record's holder and the field's address. Equals compares both lists element by
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
	[NativeStructInfo(Id = 1479550626u)]
	public class CommercialLicenseResult : EkaStruct, IUnknownStruct {
		internal CommercialLicenseResult(IStructHolder holder) : base(holder, 1479550626u) {
		}
		internal unsafe CommercialLicenseResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1479550626u) {
		}
		protected unsafe CommercialLicenseResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CommercialLicenseResult(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Typed native pointer with no GC.KeepAlive; the caller must keep this object reachable
		/// while using it.
		/// </summary>
		internal unsafe ucp.licensing.CommercialLicenseResult* v() {
			return (ucp.licensing.CommercialLicenseResult*)m_holder.GetValue();
		}
		public unsafe IList<CommercialLicenseInfo> Licenses {
			get {
				// A new list object is built on every get, so two reads return distinct instances
				// over the same field address.
				void* @field = m_holder.GetValue();
				CommercialLicenseInfoList list = new CommercialLicenseInfoList(new StructHolderFieldReference(m_holder, @field));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return list;
			}
		}

		public unsafe IList<CommercialLicenseInfo> LicensesWithoutSlots {
			get {
				// The second list's field starts 16 bytes in, right after the first list's field.
				void* @field = (void*)((nint)m_holder.GetValue() + 16);
				CommercialLicenseInfoList list = new CommercialLicenseInfoList(new StructHolderFieldReference(m_holder, @field));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return list;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			CommercialLicenseResult other = obj as CommercialLicenseResult;
			if (other == null) {
				return false;
			}
			bool result = false;
			IList<CommercialLicenseInfo> otherLicensesWithoutSlots;
			IList<CommercialLicenseInfo> otherLicenses = other.Licenses;
			// SequenceEqual returns false when the counts differ and otherwise compares elements
			// pairwise in order; the second list is read only when the first one matched.
			if (System.Linq.Enumerable.SequenceEqual(this.Licenses, otherLicenses)) {
				otherLicensesWithoutSlots = other.LicensesWithoutSlots;
				result = System.Linq.Enumerable.SequenceEqual(this.LicensesWithoutSlots, otherLicensesWithoutSlots);
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
