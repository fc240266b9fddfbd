using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	/// <summary>
	/// Device information for UI through DeviceControl
	/// </summary>
	[NativeStructInfo(Id = 0x537E9D1A, Size = 128)]
	public class DcDeviceInfo : PragueStruct {
		/// <summary>
		/// Wraps an existing native holder without allocating, so the struct id is not passed here.
		/// </summary>
		internal DcDeviceInfo(IStructHolder holder) : base(holder) {}
		/// <summary>
		/// Derived wrappers pass their own id, so the native block is allocated at the derived
		/// size.
		/// </summary>
		protected DcDeviceInfo(uint id) : base(id) {}
		/// <summary>
		/// Allocates a new native block of this type; the id must match the NativeStructInfo Id
		/// above.
		/// </summary>
		public DcDeviceInfo() : base(0x537E9D1A) {}
		/// <summary>
		/// enum DC_DEVICE_CAT
		/// </summary>
		public virtual uint DcDeviceInfoCategory {
			// Fields start at offset 16; the bytes before that belong to the PragueStruct header.
			// The last argument is the field index, which counts from 0 within this class only.
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 16, 4, 0);
				// Keeps the wrapper reachable until the native call returns, so a finalizer cannot
				// release the holder while the call still reads it.
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				// The offset and width must match the getter. A mismatch would write into the
				// neighbouring field.
				prague_struct_set_uint32(value, this.Holder, 16, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// enum DC_DEVICE_TYPE
		/// </summary>
		public virtual uint DcDeviceInfoType {
			get {
				var __retval = prague_struct_get_uint32(this.Holder, 20, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 20, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for example "USB 16Gb flash drive Kingston" - for CAT==DCDC_STORAGE, "modem Huawei E1550" - for CAT==DCDC_MODEM, "SBN128" - for CAT==DCDC_HID and TYPE==DCDT_BARCODE_SCANNER, etc..
		/// </summary>
		public virtual string DcDeviceInfoName {
			get {
				// Each string occupies a 16-byte slot. The text lives outside the fixed layout, so
				// string fields advance by 16 whatever their length: 24, 40, 56 and so on.
				var __retval = prague_struct_get_string(this.Holder, 24, 16, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 24, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// unique device ID (NOTE if CAT == DCDC_STORAGE : always contains physical device ID)
		/// </summary>
		public virtual string DcDeviceInfoID {
			get {
				var __retval = prague_struct_get_string(this.Holder, 40, 16, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 40, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// VendorId and ProductId ("VID_VVVV&PID_PPPP" format) if device is USB device, or "" in an other rases
		/// </summary>
		public virtual string DcDeviceInfoVIDPID {
			get {
				var __retval = prague_struct_get_string(this.Holder, 56, 16, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 56, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// parent device ID if this is partition of storage device, or "" in an other cases
		/// </summary>
		public virtual string DcDeviceInfoParentID {
			get {
				var __retval = prague_struct_get_string(this.Holder, 72, 16, 5);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 72, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// serial number ("" if undefined)
		/// </summary>
		public virtual string DcDeviceInfoSN {
			get {
				var __retval = prague_struct_get_string(this.Holder, 88, 16, 6);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 88, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// short human string description of device ("" if undefined), for example: "RJ45 Ethernet controller", "Bluetooth modem", "CD/DVD writer", etc
		/// </summary>
		public virtual string DcDeviceInfoDesc {
			get {
				var __retval = prague_struct_get_string(this.Holder, 104, 16, 7);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 104, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Device connected time
		/// </summary>
		public virtual long DcDeviceInfoConnectedTime {
			get {
				// This 8-byte value at offset 120 ends exactly at the declared Size of 128. A new
				// field here would need a larger Size.
				var __retval = prague_struct_get_int64(this.Holder, 120, 8, 8);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_int64(value, this.Holder, 120, 8);
				GC.KeepAlive(this);
			}
		}
	}

	/// <summary>
	/// Device information for UI through DeviceControl
	/// </summary>
	[NativeStructInfo(Id = 0x5538B536, Size = 184)]
	public class DcDeviceInfoForUI : DcDeviceInfo {
		/// <summary>
		/// Device is allowed to use
		/// </summary>
		public virtual bool DcEnabled {
			// The bool crosses the boundary as a single byte. The native slot is 4 bytes wide, so
			// the next field starts at 132.
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// Fields of a derived class begin at the base Size (128), and their field indices
				// restart at 0.
				var __retval = prague_struct_get_bool(this.Holder, 128, 4, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 128, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Device states comma-separated list
		/// </summary>
		public virtual uint DcDeviceStates {
			get {
				// This is an integer field, even though the summary calls it a list.
				var __retval = prague_struct_get_uint32(this.Holder, 132, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 132, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Device comment comma-separated list
		/// </summary>
		public virtual string DcDeviceComment {
			get {
				var __retval = prague_struct_get_string(this.Holder, 136, 16, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 136, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Device access rights for different users
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<DcPrincipal> DcDevicePrincipals {
			get {
				// Collection fields have only a getter; callers change the returned list in place
				// rather than replacing it. The list header takes 16 bytes.
				var __retval = prague_struct_get_ext_array_DcPrincipal(this.Holder, 152, 16, 3);
				GC.KeepAlive(this);
				return __retval;
			}
		}

		/// <summary>
		/// Device childs
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<DcDeviceInfoForUI> DcChilds {
			get {
				// The element type is this same class, so the children form a tree of the same
				// layout. Offset 168 plus 16 gives the Size of 184.
				var __retval = prague_struct_get_ext_array_DcDeviceInfoForUI(this.Holder, 168, 16, 4);
				GC.KeepAlive(this);
				return __retval;
			}
		}
	}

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
} //namespace
