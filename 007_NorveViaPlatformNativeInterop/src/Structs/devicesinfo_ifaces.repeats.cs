using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	//! @brief Implements a custom property structure "urlflt ask action"
	[NativeStructInfo(Id = 0x55F00400, Size = 104)]
	public class UrlFltAskAction : PragueStruct {
		internal UrlFltAskAction(IStructHolder holder) : base(holder) {}
		protected UrlFltAskAction(uint id) : base(id) {}
		public UrlFltAskAction() : base(0x55F00400) {}
		/// <summary>
		/// Action on request, see URL_FLT_HTTP_NOTIFY_TYPE_E
		/// </summary>
		public virtual uint nAction {
			get {
				// Layout runs 16, 24 (string), 40, 48 (string), 64 (8-byte value), 72, 80
				// (string), 96. The gaps keep 8-byte alignment for the slots that follow.
				var __retval = prague_struct_get_uint32(this.Holder, 16, 4, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 16, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// User sid
		/// </summary>
		public virtual string strUserId {
			get {
				var __retval = prague_struct_get_string(this.Holder, 24, 16, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 24, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Profile ID
		/// </summary>
		public virtual uint nProfileId {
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
		/// url blocked at 1st time
		/// </summary>
		public virtual string strURL {
			get {
				var __retval = prague_struct_get_string(this.Holder, 48, 16, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 48, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// time of the detect
		/// </summary>
		public virtual ulong nTime {
			get {
				// This is an unsigned 64-bit raw value, unlike the DateTime fields elsewhere, so
				// no time conversion happens here.
				var __retval = prague_struct_get_uint64(this.Holder, 64, 8, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint64(value, this.Holder, 64, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Chrome PID
		/// </summary>
		public virtual uint nPID {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 72, 4, 5);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 72, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Http Host IP
		/// </summary>
		public virtual string HostIp {
			get {
				var __retval = prague_struct_get_string(this.Holder, 80, 16, 6);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 80, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// strict denied - request can not be approved
		/// </summary>
		public virtual bool strictDenied {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// The 4-byte slot at 96 ends at 100. The declared Size of 104 includes trailing
				// padding.
				var __retval = prague_struct_get_bool(this.Holder, 96, 4, 7);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 96, 4);
				GC.KeepAlive(this);
			}
		}
	}

	//! @brief Implements a custom property structure "product discovery statistics by sid"
	[NativeStructInfo(Id = 0x5606822F, Size = 48)]
	public class PrProductDiscoveryStatisticsBySid : PragueStruct {
		internal PrProductDiscoveryStatisticsBySid(IStructHolder holder) : base(holder) {}
		protected PrProductDiscoveryStatisticsBySid(uint id) : base(id) {}
		public PrProductDiscoveryStatisticsBySid() : base(0x5606822F) {}
		/// <summary>
		/// User's SID
		/// </summary>
		public virtual string sid {
			get {
				// Layout: string 16–32, then four 4-byte counters at 32, 36, 40 and 44, ending at
				// the Size of 48.
				var __retval = prague_struct_get_string(this.Holder, 16, 16, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 16, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Count of recommended update
		/// </summary>
		public virtual uint recommendedUpdateCount {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 32, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 32, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Count of critical update
		/// </summary>
		public virtual uint criticalUpdateCount {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 36, 4, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 36, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Count of automated update
		/// </summary>
		public virtual uint automatedUpdateCount {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 40, 4, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 40, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Count of up to date products
		/// </summary>
		public virtual uint upToDateProductCount {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 44, 4, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 44, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
