/*
 * Exposes a native commercial license record as a managed object by reading fields at fixed byte
 * offsets from the pointer the holder returns. Each getter reads native memory again on every
 * call. It converts the bytes into a GUID, a copied string, a nullable value or an Option, then
 * calls GC.KeepAlive so the wrapper stays reachable until the read has finished. The two bool
 * properties also write back in place. Equals walks the properties in a fixed order and stops at
 * the first mismatch.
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
	[NativeStructInfo(Id = 646322735u)]
	public partial class CommercialLicenseInfo : EkaStruct, IUnknownStruct {
		/// <summary>
		/// The internal constructors pass this type's fixed struct Id to the base; the protected
		/// overloads let a derived type pass its own Id instead.
		/// </summary>
		internal CommercialLicenseInfo(IStructHolder holder) : base(holder, 646322735u) {
		}
		internal unsafe CommercialLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 646322735u) {
		}
		protected unsafe CommercialLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected CommercialLicenseInfo(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Returns the holder's value as a typed native pointer; unlike the properties, this calls
		/// no GC.KeepAlive, so keeping this object reachable while the pointer is used is up to the
		/// caller.
		/// </summary>
		internal unsafe ucp.licensing.CommercialLicenseInfo* v() {
			return (ucp.licensing.CommercialLicenseInfo*)m_holder.GetValue();
		}
		public unsafe Guid ActivationLicenseId {
			get {
				// The GUID sits at offset 0, and the next field starts at 16, matching a GUID's 16
				// bytes.
				Guid value = NativeBridge.ToGuid((eka.guid_t*)m_holder.GetValue());
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string ActivationCode {
			get {
				// The next field starts at 48, so this string field spans bytes 16 to 47; the
				// characters are copied into a new managed string, so later native changes do not
				// alter a value already returned.
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)((nint)m_holder.GetValue() + 16)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string SignedBinding {
			get {
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)((nint)m_holder.GetValue() + 48)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsActivated {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Any nonzero byte reads as true, so a stored 0x02 still gives true; the setter
				// writes a single bool byte at the same offset.
				bool value = *(byte*)((nint)m_holder.GetValue() + 84) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				*(bool*)((nint)m_holder.GetValue() + 84) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}

		public unsafe DateTime? ExpirationDate {
			get {
				// Yields null when the optional field holds no value; the next field starts at
				// 104, so this one spans 16 bytes.
				DateTime? value = NativeBridge.ToNullableDateTime((eka.OptionalDateTime*)((nint)m_holder.GetValue() + 88));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe Option<CommercialLicenseLimitations> Limitations {
			get {
				Option<CommercialLicenseLimitations> value;
				// The empty check runs first, and the value is fetched and converted only when it
				// is present; otherwise None is returned.
				if (NativeBridge.IsLimitationsEmpty((eka.OptionalCommercialLicenseLimitations*)((nint)m_holder.GetValue() + 104))) {
					value = NorveVia.UI.Framework.Eka.Optional.Option.None<CommercialLicenseLimitations>();
				} else {
					value = NorveVia.UI.Framework.Eka.Optional.Option.Some<CommercialLicenseLimitations>(NativeBridge.ToManagedLimitations(NativeBridge.GetLimitationsValue((eka.OptionalCommercialLicenseLimitations*)((nint)m_holder.GetValue() + 104))));
				}
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsAccountBased {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Same one-byte rule as IsActivated, at offset 152.
				bool value = *(byte*)((nint)m_holder.GetValue() + 152) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				*(bool*)((nint)m_holder.GetValue() + 152) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}

		public unsafe Option<string> OwnerId {
			get {
				Option<string> value;
				// Same empty-then-extract pattern as Limitations; the string is copied only in the
				// Some case.
				if (NativeBridge.IsOptionalStringEmpty((eka.OptionalWideString*)((nint)m_holder.GetValue() + 156))) {
					value = NorveVia.UI.Framework.Eka.Optional.Option.None<string>();
				} else {
					value = NorveVia.UI.Framework.Eka.Optional.Option.Some<string>(new string(NativeBridge.GetStringChars(NativeBridge.GetOptionalStringValue((eka.OptionalWideString*)((nint)m_holder.GetValue() + 156)))));
				}
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe AccountRelationship? AccountRelationship {
			get {
				// Null when the optional field at 192 is empty.
				AccountRelationship? value = NativeBridge.ToNullableAccountRelationship((eka.OptionalAccountRelationship*)((nint)m_holder.GetValue() + 192));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe Option<UnifiedApplicationLicenseInfo> ApplicationLicenseInfo {
			get {
				Option<UnifiedApplicationLicenseInfo> value;
				if (NativeBridge.IsApplicationLicenseInfoEmpty((eka.OptionalUnifiedApplicationLicenseInfo*)((nint)m_holder.GetValue() + 200))) {
					value = NorveVia.UI.Framework.Eka.Optional.Option.None<UnifiedApplicationLicenseInfo>();
				} else {
					value = NorveVia.UI.Framework.Eka.Optional.Option.Some<UnifiedApplicationLicenseInfo>(NativeBridge.ToManagedApplicationLicenseInfo(NativeBridge.GetApplicationLicenseInfoValue((eka.OptionalUnifiedApplicationLicenseInfo*)((nint)m_holder.GetValue() + 200))));
				}
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		/// <summary>
		/// Returns false for null or for any object that fails the as cast; a derived type passes
		/// the cast. Comparison is by field values, not by pointer identity.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			CommercialLicenseInfo other = obj as CommercialLicenseInfo;
			if (other == null) {
				return false;
			}
			bool result = false;
			Option<UnifiedApplicationLicenseInfo> otherApplicationLicenseInfo;
			AccountRelationship? otherAccountRelationship;
			Option<string> otherOwnerId;
			Option<CommercialLicenseLimitations> otherLimitations;
			DateTime? otherExpirationDate;
			string otherSignedBinding, otherActivationCode;
			// Each step reads the other object's next property only after the previous step
			// matched, so a mismatch on the ID skips every remaining native read.
			Guid otherActivationLicenseId = other.ActivationLicenseId;
			if (this.ActivationLicenseId == otherActivationLicenseId) {
				otherActivationCode = other.ActivationCode;
				if (this.ActivationCode == otherActivationCode) {
					otherSignedBinding = other.SignedBinding;
					// LicenseType is compared together with SignedBinding and IsActivated, and &&
					// stops at the first difference.
					if (this.SignedBinding == otherSignedBinding && this.LicenseType == other.LicenseType && this.IsActivated == other.IsActivated) {
						AccountRelationship? accountRelationship;
						DateTime? expirationDate = this.ExpirationDate;
						otherExpirationDate = other.ExpirationDate;
						// Nullable Equals treats two nulls as equal, and null versus a date as
						// unequal.
						if (expirationDate.Equals(otherExpirationDate)) {
							Option<CommercialLicenseLimitations> limitations = this.Limitations;
							otherLimitations = other.Limitations;
							// Limitations are compared through Option's own Equals, then
							// IsAccountBased is compared.
							if (limitations.Equals(otherLimitations) && this.IsAccountBased == other.IsAccountBased) {
								Option<string> ownerId = this.OwnerId;
								otherOwnerId = other.OwnerId;
								if (ownerId.Equals(otherOwnerId)) {
									accountRelationship = this.AccountRelationship;
									otherAccountRelationship = other.AccountRelationship;
									if (accountRelationship.Equals(otherAccountRelationship)) {
										Option<UnifiedApplicationLicenseInfo> applicationLicenseInfo = this.ApplicationLicenseInfo;
										otherApplicationLicenseInfo = other.ApplicationLicenseInfo;
										result = applicationLicenseInfo.Equals(otherApplicationLicenseInfo);
									}
								}
							}
						}
					}
				}
			}
			// Both objects stay reachable until all their native reads are done; result remains
			// false unless every comparison matched.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
