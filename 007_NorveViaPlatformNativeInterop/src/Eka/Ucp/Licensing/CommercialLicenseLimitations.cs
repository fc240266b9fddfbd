/*
 * Wraps the native limits record of a commercial license: a 32-bit activation count at offset 0,
 * an optional limit at 4 and a schema string at 12. Getters read native memory on each call and
 * copy the values out. ActivationsCount can also be written in place. Equals compares the three
 * fields in order and stops at the first mismatch.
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
	[NativeStructInfo(Id = 2324700852u)]
	public class CommercialLicenseLimitations : EkaStruct, IUnknownStruct {
		/// <summary>
		/// Passes this type's fixed struct Id to the base; the protected overloads take an Id from
		/// a derived type.
		/// </summary>
		internal CommercialLicenseLimitations(IStructHolder holder) : base(holder, 2324700852u) {
		}
		internal unsafe CommercialLicenseLimitations(IStructHolder owner, void* pointer) : base(owner, pointer, 2324700852u) {
		}
		protected unsafe CommercialLicenseLimitations(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CommercialLicenseLimitations(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.CommercialLicenseLimitations* v() {
			return (ucp.licensing.CommercialLicenseLimitations*)m_holder.GetValue();
		}
		public unsafe uint ActivationsCount {
			get {
				// The field is read as int and returned as uint with the same bits, so a stored -1
				// comes back as 4294967295; the setter applies the reverse cast.
				int value = *(int*)m_holder.GetValue();
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)value;
			}
			set {
				*(int*)m_holder.GetValue() = (int)value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}

		public unsafe uint? ActivationsLimit {
			get {
				// Null when the optional field is empty; the field spans bytes 4 to 11, since the
				// schema starts at 12.
				uint? value = NativeBridge.ToNullableUInt32((eka.OptionalUInt32*)((nint)m_holder.GetValue() + 4));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string LicensingSchema {
			get {
				// The schema string is copied into a new managed string on each get.
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)((nint)m_holder.GetValue() + 12)));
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
			CommercialLicenseLimitations other = obj as CommercialLicenseLimitations;
			if (other == null) {
				return false;
			}
			bool result = false;
			// Count is compared first; nullable Equals then treats two absent limits as equal, and
			// an absent limit as unequal to any present one.
			if (this.ActivationsCount == other.ActivationsCount) {
				string otherLicensingSchema;
				uint? otherActivationsLimit;
				uint? activationsLimit = this.ActivationsLimit;
				otherActivationsLimit = other.ActivationsLimit;
				if (activationsLimit.Equals(otherActivationsLimit)) {
					otherLicensingSchema = other.LicensingSchema;
					result = this.LicensingSchema == otherLicensingSchema;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
