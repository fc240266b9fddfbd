/*
 * Wraps a native application license record with five fields: a Tier string at offset 0, a 32-bit
 * tier id at 32, a one-byte flag at 36, an optional owner id string at 40 and an optional account
 * relationship at 76. Getters read native memory on every call, and the tier id and flag setters
 * write in place. CommercialLicenseInfo builds this type from its optional field at offset 200.
 * Equals compares the fields in layout order, stopping at the first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
	[NativeStructInfo(Id = 3330431878u)]
	public class UnifiedApplicationLicenseInfo : EkaStruct, IUnknownStruct {
		/// <summary>
		/// Passes this type's fixed struct Id to the base; the protected overloads let a derived
		/// type supply its own Id.
		/// </summary>
		internal UnifiedApplicationLicenseInfo(IStructHolder holder) : base(holder, 3330431878u) {
		}
		internal unsafe UnifiedApplicationLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3330431878u) {
		}
		protected unsafe UnifiedApplicationLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected UnifiedApplicationLicenseInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.UnifiedApplicationLicenseInfo* v() {
			// Typed native pointer with no GC.KeepAlive, so the caller must keep this wrapper
			// reachable while the pointer is in use.
			return (ucp.licensing.UnifiedApplicationLicenseInfo*)m_holder.GetValue();
		}
		public unsafe string Tier {
			get {
				// Tier spans bytes 0 to 31, as the tier id starts at 32; the characters are copied
				// into a new string.
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)m_holder.GetValue()));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint LicenseObjectTierId {
			get {
				// Returned with the same bits as uint, so a stored -1 reads as 4294967295; the
				// setter casts back to int.
				int value = *(int*)((nint)m_holder.GetValue() + 32);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return (uint)value;
			}
			set {
				*(int*)((nint)m_holder.GetValue() + 32) = (int)value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}

		public unsafe bool IsAccountBased {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Any nonzero byte reads as true; the setter writes one bool byte at offset 36.
				bool value = *(byte*)((nint)m_holder.GetValue() + 36) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				*(bool*)((nint)m_holder.GetValue() + 36) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}

		public unsafe Option<string> OwnerId {
			get {
				Option<string> value;
				// OwnerId spans 36 bytes, from 40 to 75, and the string is copied only when it is
				// present.
				if (NativeBridge.IsOptionalStringEmpty((eka.OptionalWideString*)((nint)m_holder.GetValue() + 40))) {
					value = NorveVia.UI.Framework.Eka.Optional.Option.None<string>();
				} else {
					value = NorveVia.UI.Framework.Eka.Optional.Option.Some<string>(new string(NativeBridge.GetStringChars(NativeBridge.GetOptionalStringValue((eka.OptionalWideString*)((nint)m_holder.GetValue() + 40)))));
				}
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe AccountRelationship? AccountRelationship {
			get {
				// Null when the optional field at 76 is empty.
				AccountRelationship? value = NativeBridge.ToNullableAccountRelationship((eka.OptionalAccountRelationship*)((nint)m_holder.GetValue() + 76));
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
			UnifiedApplicationLicenseInfo other = obj as UnifiedApplicationLicenseInfo;
			if (other == null) {
				return false;
			}
			bool result = false;
			AccountRelationship? otherAccountRelationship;
			Option<string> otherOwnerId;
			string otherTier = other.Tier;
			// Tier is read first, then the two scalar fields; && stops at the first difference, so
			// the optional fields are read only when all three matched.
			if (this.Tier == otherTier && this.LicenseObjectTierId == other.LicenseObjectTierId && this.IsAccountBased == other.IsAccountBased) {
				Option<string> ownerId = this.OwnerId;
				otherOwnerId = other.OwnerId;
				if (ownerId.Equals(otherOwnerId)) {
					AccountRelationship? accountRelationship = this.AccountRelationship;
					otherAccountRelationship = other.AccountRelationship;
					// Nullable Equals treats two nulls as equal and null against a value as
					// unequal.
					result = accountRelationship.Equals(otherAccountRelationship);
				}
			}
			// result stays false if any earlier comparison failed, and both objects are kept
			// reachable until every read is done.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
