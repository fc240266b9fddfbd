/*
 * Wraps a native request record exposing a single PromoCampaign string view at offset 0. The
 * getter copies the view's characters into a new managed string. Equals compares these strings by
 * content.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
	[NativeStructInfo(Id = 2887895038u)]
	public class FreeLicenseRequestData : EkaStruct, IUnknownStruct {
		internal FreeLicenseRequestData(IStructHolder holder) : base(holder, 2887895038u) {
		}
		internal unsafe FreeLicenseRequestData(IStructHolder owner, void* pointer) : base(owner, pointer, 2887895038u) {
		}
		protected unsafe FreeLicenseRequestData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected FreeLicenseRequestData(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.FreeLicenseRequestData* v() {
			return (ucp.licensing.FreeLicenseRequestData*)m_holder.GetValue();
		}
		public unsafe string PromoCampaign {
			get {
				// Reads through GetStringViewChars rather than GetStringChars, because the field
				// is a StringView, not a WideString; the characters are copied, so the result does
				// not depend on the view afterwards.
				string value = new string(NativeBridge.GetStringViewChars((eka.types.StringView*)m_holder.GetValue()));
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
			FreeLicenseRequestData other = obj as FreeLicenseRequestData;
			if (other == null) {
				return false;
			}
			bool result;
			string otherPromoCampaign = other.PromoCampaign;
			// Ordinal content comparison, reading the native view once per side.
			result = this.PromoCampaign == otherPromoCampaign;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
