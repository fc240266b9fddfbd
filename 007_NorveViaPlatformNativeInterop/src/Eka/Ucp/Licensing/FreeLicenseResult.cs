/*
 * Wraps a native result record with a GUID at offset 0 and two strings at 16 and 48. That is the
 * same leading layout CommercialLicenseInfo reads for its first three properties. Getters read and
 * copy the fields on each call. Equals compares the GUID, then ActivationCode, then SignedBinding,
 * stopping at the first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
	[NativeStructInfo(Id = 2599864895u)]
	public class FreeLicenseResult : EkaStruct, IUnknownStruct {
		internal FreeLicenseResult(IStructHolder holder) : base(holder, 2599864895u) {
		}
		internal unsafe FreeLicenseResult(IStructHolder owner, void* pointer) : base(owner, pointer, 2599864895u) {
		}
		protected unsafe FreeLicenseResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected FreeLicenseResult(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.FreeLicenseResult* v() {
			return (ucp.licensing.FreeLicenseResult*)m_holder.GetValue();
		}
		public unsafe Guid LicenseId {
			get {
				// A 16-byte GUID, so the first string begins at 16.
				Guid value = NativeBridge.ToGuid((eka.guid_t*)m_holder.GetValue());
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string ActivationCode {
			get {
				// Spans bytes 16 to 47, and produces a fresh managed copy on each get.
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

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			FreeLicenseResult other = obj as FreeLicenseResult;
			if (other == null) {
				return false;
			}
			bool result = false;
			string otherSignedBinding, otherActivationCode;
			Guid otherLicenseId = other.LicenseId;
			// Guid == compares all 16 bytes; later fields are read only when it matched.
			if (this.LicenseId == otherLicenseId) {
				otherActivationCode = other.ActivationCode;
				if (this.ActivationCode == otherActivationCode) {
					otherSignedBinding = other.SignedBinding;
					result = this.SignedBinding == otherSignedBinding;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
