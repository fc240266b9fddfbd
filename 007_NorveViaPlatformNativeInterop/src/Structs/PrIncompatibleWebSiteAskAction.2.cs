using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	/// <summary>
	/// PrIncompatibleWebSiteAskAction
	/// Called to ask an action (update, IE9 settings, ignore) after alert is showned.
	/// Obsolete. Will be reworked.
	/// </summary>
	[NativeStructInfo(Id = 0x5CE25104, Size = 104)]
	public class PrIncompatibleWebSiteAskAction : TaskHeader {
		/// <summary>
		/// Url
		/// </summary>
		public virtual string Url {
			get {
				// The fields of the TaskHeader base occupy the first 80 bytes, so this class's own
				// fields start at 80 and the field index restarts at 0.
				var __retval = prague_struct_get_string(this.Holder, 80, 16, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 80, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Result action
		/// </summary>
		public virtual uint ResultAction {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 96, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 96, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Indicates if the user checked "Not show this alert again" checkbox
		/// </summary>
		public virtual bool RememberChoice {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// Offset 100 plus a 4-byte slot gives the declared Size of 104.
				var __retval = prague_struct_get_bool(this.Holder, 100, 4, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 100, 4);
				GC.KeepAlive(this);
			}
		}
	}
} //namespace
