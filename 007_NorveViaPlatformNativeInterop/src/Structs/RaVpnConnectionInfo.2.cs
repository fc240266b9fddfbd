/*
 * Exposes a VPN connection record as properties that read and write a native structure through the
 * inherited Holder, with no values kept in managed fields. Each getter passes a byte offset, a
 * width and a running number counting from 0 in this class. Each setter passes the value, offset
 * and width. Both then call GC.KeepAlive(this), so the wrapper stays reachable until the native
 * call returns. Fields start at offset 32, after the TaskStatistics part.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	/// <summary>
	/// Custom property structure "rav pn connection info"
	/// </summary>
	[NativeStructInfo(Id = 0x5F446488, Size = 104)]
	public class RaVpnConnectionInfo : TaskStatistics {
		/// <summary>
		/// VPN state
		/// </summary>
		public virtual uint state {
			get {
				// Offsets 32, 36, 40 and 44 hold four 4-byte values back to back, so changing any
				// width or offset here means moving every later field and the Size attribute with
				// it.
				var __retval = prague_struct_get_uint32(this.Holder, 32, 4, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 32, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Reason for VPN state change
		/// </summary>
		public virtual uint reason {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 36, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 36, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// VPN connection protocol
		/// </summary>
		public virtual uint vpnProtocol {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 40, 4, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 40, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// True if VPN state is 'Connected' (RA_VPC_STATE_CONNECTED)
		/// </summary>
		public virtual bool stateWasConnected {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// This bool takes 4 native bytes at offset 44, so it is read with width 4 even
				// though the managed value is marked as a 1-byte U1.
				var __retval = prague_struct_get_bool(this.Holder, 44, 4, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 44, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Successful connection start time
		/// </summary>
		public virtual System.DateTime connectionStartTime {
			get {
				// The time value takes 8 bytes, 48 to 55.
				var __retval = prague_struct_get_klTime(this.Holder, 48, 8, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_klTime(value, this.Holder, 48, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Server title
		/// </summary>
		public virtual string serverTitle {
			get {
				// Strings take 16 bytes each at 56, 72 and 88, and 88 + 16 = 104 matches the Size
				// in NativeStructInfo.
				var __retval = prague_struct_get_string(this.Holder, 56, 16, 5);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 56, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Server address
		/// </summary>
		public virtual string serverAddress {
			get {
				var __retval = prague_struct_get_string(this.Holder, 72, 16, 6);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 72, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Login
		/// </summary>
		public virtual string userName {
			get {
				var __retval = prague_struct_get_string(this.Holder, 88, 16, 7);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 88, 16);
				GC.KeepAlive(this);
			}
		}
	}
} //namespace
