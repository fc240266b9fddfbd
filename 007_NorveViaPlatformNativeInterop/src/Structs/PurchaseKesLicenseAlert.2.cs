using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	//! @brief
	//! Purchase licence notification. Should be supported in
	//! any tasks with "virus scanner" functionality.
	[NativeStructInfo(Id = 0x674B3253, Size = 88)]
	public class PurchaseKesLicenseAlert : TaskHeader {
		/// <summary>
		/// Days left until license expiration
		/// </summary>
		public virtual uint licenseExpiredDays {
			get {
				// The only field after the 80-byte TaskHeader; a 4-byte value at 80, padded to a
				// Size of 88.
				var __retval = prague_struct_get_uint32(this.Holder, 80, 4, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 80, 4);
				GC.KeepAlive(this);
			}
		}
	}
} //namespace
