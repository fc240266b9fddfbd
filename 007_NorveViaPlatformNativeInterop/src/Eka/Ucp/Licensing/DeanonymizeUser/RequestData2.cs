/*
 * Wraps a native request record with two strings: AnonymousUserId at offset 0 and
 * ActivationLicenseId at offset 32. Each getter copies the characters into a new managed string on
 * every call. Equals compares the first string, and compares the second only if the first matched.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser {
	[NativeStructInfo(Id = 3583997386u)]
	public class RequestData2 : EkaStruct, IUnknownStruct {
		internal RequestData2(IStructHolder holder) : base(holder, 3583997386u) {
		}
		internal unsafe RequestData2(IStructHolder owner, void* pointer) : base(owner, pointer, 3583997386u) {
		}
		protected unsafe RequestData2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected RequestData2(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.deanonymize_user.RequestData2* v() {
			return (ucp.licensing.deanonymize_user.RequestData2*)m_holder.GetValue();
		}
		public unsafe string AnonymousUserId {
			get {
				// This string occupies bytes 0 to 31, as the next one starts at 32.
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)m_holder.GetValue()));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string ActivationLicenseId {
			get {
				// Here ActivationLicenseId is a string, unlike the Guid property of the same name
				// on CommercialLicenseInfo.
				string value = new string(NativeBridge.GetStringChars((eka.types.WideString*)((nint)m_holder.GetValue() + 32)));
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
			RequestData2 other = obj as RequestData2;
			if (other == null) {
				return false;
			}
			bool result = false;
			string otherAnonymousUserId = other.AnonymousUserId;
			// String == compares by ordinal character content, so two empty strings are equal.
			if (this.AnonymousUserId == otherAnonymousUserId) {
				string otherActivationLicenseId = other.ActivationLicenseId;
				result = this.ActivationLicenseId == otherActivationLicenseId;
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
