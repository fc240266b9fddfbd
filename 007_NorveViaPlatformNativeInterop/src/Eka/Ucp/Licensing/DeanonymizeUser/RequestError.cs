/*
 * Wraps a native error record whose one exposed field is an optional RepeatInfo at offset 0. The
 * getter checks for emptiness first and converts the value to a managed RepeatInfo only when it is
 * present, returning None otherwise. Equals compares the two Option values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Details.Marshalling;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser {
	[NativeStructInfo(Id = 1182905511u)]
	public class RequestError : EkaStruct, IUnknownStruct {
		internal RequestError(IStructHolder holder) : base(holder, 1182905511u) {
		}
		internal unsafe RequestError(IStructHolder owner, void* pointer) : base(owner, pointer, 1182905511u) {
		}
		protected unsafe RequestError(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected RequestError(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe ucp.licensing.deanonymize_user.RequestError* v() {
			return (ucp.licensing.deanonymize_user.RequestError*)m_holder.GetValue();
		}
		public unsafe Option<RepeatInfo> RepeatInfo {
			get {
				Option<RepeatInfo> value;
				// The value accessor is called only after this check reports the optional as
				// present.
				if (NativeBridge.IsRepeatInfoEmpty((eka.OptionalRepeatInfo*)m_holder.GetValue())) {
					value = NorveVia.UI.Framework.Eka.Optional.Option.None<RepeatInfo>();
				} else {
					value = NorveVia.UI.Framework.Eka.Optional.Option.Some<RepeatInfo>(NativeBridge.ToManagedRepeatInfo(NativeBridge.GetRepeatInfoValue((eka.OptionalRepeatInfo*)m_holder.GetValue())));
				}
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
			RequestError other = obj as RequestError;
			if (other == null) {
				return false;
			}
			// With one field, both sides are read up front, and the result comes from Option's own
			// Equals.
			Option<RepeatInfo> repeatInfo = RepeatInfo;
			bool result;
			Option<RepeatInfo> otherRepeatInfo = other.RepeatInfo;
			result = repeatInfo.Equals(otherRepeatInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
