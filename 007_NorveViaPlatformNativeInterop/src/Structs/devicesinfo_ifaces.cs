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

} //namespace
