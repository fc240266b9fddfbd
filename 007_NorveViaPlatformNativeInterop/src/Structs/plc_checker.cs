/*
 * Wraps a family of native structures as properties. Endpoint, connection-settings and firmware
 * records sit inside or alongside a PLC config. A checker config extends that config with an
 * enabled flag, a polling interval and a firmware list, and the task settings hold a list of
 * checker configs. Every property reads or writes its field through the inherited Holder by byte
 * offset and width, then calls GC.KeepAlive(this) so the wrapper stays reachable until the native
 * call returns. Getters also pass a running number that restarts at 0 in each class, derived ones
 * included, and list-valued properties have getters only.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	/// <summary>
	/// PrPlcEndpoint
	/// </summary>
	[NativeStructInfo(Id = 0x03A4D032, Size = 48)]
	public class PlcEndpoint : PragueStruct {
		/// <summary>
		/// Three ways to build the wrapper: around an existing holder, from a derived class passing
		/// its own struct id, or as a new instance given this class's id, which equals the Id in
		/// NativeStructInfo.
		/// </summary>
		internal PlcEndpoint(IStructHolder holder) : base(holder) {}
		protected PlcEndpoint(uint id) : base(id) {}
		public PlcEndpoint() : base(0x03A4D032) {}
		/// <summary>
		/// PLC Endpoint Ip Address
		/// </summary>
		public virtual string IpAddress {
			get {
				// Fields of PragueStruct-derived types start at offset 16, so the first 16 bytes
				// belong to the base part and this string spans bytes 16 to 31.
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
		/// PLC Endpoint Port Number
		/// </summary>
		public virtual ushort PortNumber {
			get {
				// The small fields are packed without gaps: port at 32 and 33, rack at 34, slot at
				// 35, then two more 2-byte values at 36 and 38.
				var __retval = prague_struct_get_uint16(this.Holder, 32, 2, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint16(value, this.Holder, 32, 2);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Endpoint Rack Number
		/// </summary>
		public virtual byte RackNumber {
			get {
				var __retval = prague_struct_get_uint8(this.Holder, 34, 1, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint8(value, this.Holder, 34, 1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Endpoint Slot Number
		/// </summary>
		public virtual byte SlotNumber {
			get {
				var __retval = prague_struct_get_uint8(this.Holder, 35, 1, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint8(value, this.Holder, 35, 1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// VD Adddress
		/// </summary>
		public virtual ushort VdAddress {
			get {
				var __retval = prague_struct_get_uint16(this.Holder, 36, 2, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint16(value, this.Holder, 36, 2);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Telnet Port
		/// </summary>
		public virtual ushort TelnetPort {
			get {
				var __retval = prague_struct_get_uint16(this.Holder, 38, 2, 5);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint16(value, this.Holder, 38, 2);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Module Number
		/// </summary>
		public virtual byte ModuleNumber {
			get {
				// The last field ends at byte 40, so bytes 41 to 47 of the 48-byte struct are not
				// used by any property here.
				var __retval = prague_struct_get_uint8(this.Holder, 40, 1, 6);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint8(value, this.Holder, 40, 1);
				GC.KeepAlive(this);
			}
		}
	}

	/// <summary>
	/// PrPlcConnectionSettings
	/// </summary>
	[NativeStructInfo(Id = 0x15EF82DA, Size = 96)]
	public class PlcConnectionSettings : PragueStruct {
		internal PlcConnectionSettings(IStructHolder holder) : base(holder) {}
		protected PlcConnectionSettings(uint id) : base(id) {}
		public PlcConnectionSettings() : base(0x15EF82DA) {}
		/// <summary>
		/// Connection Timeout
		/// </summary>
		public virtual uint ConnectionTimeout {
			get {
				// ConnectionTimeout fills bytes 16 to 19 and Password starts at 24, leaving bytes
				// 20 to 23 unused; every string offset in this file is a multiple of 8.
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
		/// Connection Password
		/// </summary>
		public virtual string Password {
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
		/// Is Virtual Controller
		/// </summary>
		public virtual bool IsVirtualController {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// The three bools each take 4 native bytes, at 40, 44 and 48, so their width is 4
				// while the managed value is marshalled as a 1-byte U1.
				var __retval = prague_struct_get_bool(this.Holder, 40, 4, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 40, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Read Db Data Blocks
		/// </summary>
		public virtual bool ReadDbDataBlocks {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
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
		/// Is Password Enabled
		/// </summary>
		public virtual bool IsPasswordEnabled {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				var __retval = prague_struct_get_bool(this.Holder, 48, 4, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 48, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Connection Login
		/// </summary>
		public virtual string Login {
			get {
				// Login starts at 56, leaving bytes 52 to 55 unused after IsPasswordEnabled.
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
		/// Host Ip Address
		/// </summary>
		public virtual string HostIpAddress {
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
		/// Host VD Address
		/// </summary>
		public virtual ushort HostVdAddress {
			get {
				// HostVdAddress covers bytes 88 and 89, and the remaining bytes up to the declared
				// Size of 96 are not used by any property.
				var __retval = prague_struct_get_uint16(this.Holder, 88, 2, 7);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint16(value, this.Holder, 88, 2);
				GC.KeepAlive(this);
			}
		}
	}

	/// <summary>
	/// PrFirmware
	/// </summary>
	[NativeStructInfo(Id = 0x9A781CA9, Size = 72)]
	public class Firmware : PragueStruct {
		internal Firmware(IStructHolder holder) : base(holder) {}
		protected Firmware(uint id) : base(id) {}
		public Firmware() : base(0x9A781CA9) {}
		/// <summary>
		/// Firmware Hash
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<byte> Hash {
			get {
				// Hash has only a getter, so the array field cannot be replaced through this
				// property; the array field takes 16 bytes at offset 16, the same width as a
				// string.
				var __retval = prague_struct_get_ext_array_uint8(this.Holder, 16, 16, 0);
				GC.KeepAlive(this);
				return __retval;
			}
		}

		/// <summary>
		/// Firmware Timestamp
		/// </summary>
		public virtual System.DateTime Timestamp {
			get {
				// The timestamp takes bytes 32 to 39, and the two strings then fill 40 to 71,
				// reaching the declared Size of 72 exactly.
				var __retval = prague_struct_get_klTime(this.Holder, 32, 8, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_klTime(value, this.Holder, 32, 8);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Information
		/// </summary>
		public virtual string PlcInfo {
			get {
				var __retval = prague_struct_get_string(this.Holder, 40, 16, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 40, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Firmware Description
		/// </summary>
		public virtual string Description {
			get {
				var __retval = prague_struct_get_string(this.Holder, 56, 16, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 56, 16);
				GC.KeepAlive(this);
			}
		}
	}

	/// <summary>
	/// PrPlcConfig
	/// </summary>
	[NativeStructInfo(Id = 0xA81AD9BD, Size = 184)]
	public class PlcConfig : PragueStruct {
		internal PlcConfig(IStructHolder holder) : base(holder) {}
		protected PlcConfig(uint id) : base(id) {}
		public PlcConfig() : base(0xA81AD9BD) {}
		/// <summary>
		/// PLC ID
		/// </summary>
		public virtual string Id {
			get {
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
		/// PLC Internal ID
		/// </summary>
		public virtual string InternalId {
			get {
				var __retval = prague_struct_get_string(this.Holder, 32, 16, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 32, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Description
		/// </summary>
		public virtual string Description {
			get {
				var __retval = prague_struct_get_string(this.Holder, 48, 16, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_string(value, this.Holder, 48, 16);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Type
		/// </summary>
		public virtual ushort PlcType {
			get {
				// PlcType uses bytes 64 and 65, and the nested Settings struct begins at 72, so
				// bytes 66 to 71 are unused.
				var __retval = prague_struct_get_uint16(this.Holder, 64, 2, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint16(value, this.Holder, 64, 2);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Connection Settings
		/// </summary>
		public virtual PlcConnectionSettings Settings {
			get {
				// Settings is laid out inside this struct. Its width of 96 equals the Size
				// declared on PlcConnectionSettings, so it occupies bytes 72 to 167.
				var __retval = prague_struct_get_PlcConnectionSettings(this.Holder, 72, 96, 4);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				// The setter gets the embedded wrapper through the getter and calls op_Assign on
				// it with value, so the passed object itself is not stored in this instance; any
				// change to how the getter builds its wrapper affects this setter too.
				Settings.op_Assign(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Endpoint Ip Address List
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<PlcEndpoint> Endpoints {
			get {
				// The endpoint list fills bytes 168 to 183, ending at the declared Size of 184,
				// which is where PlcCheckerConfig adds its own fields.
				var __retval = prague_struct_get_ext_array_PlcEndpoint(this.Holder, 168, 16, 5);
				GC.KeepAlive(this);
				return __retval;
			}
		}
	}

	/// <summary>
	/// PrPlcCheckerConfig
	/// </summary>
	[NativeStructInfo(Id = 0x124C1DD1, Size = 208)]
	public class PlcCheckerConfig : PlcConfig {
		/// <summary>
		/// PLC Enabled Flag
		/// </summary>
		public virtual bool Enabled {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// Fields of this derived class start at 184, right after the PlcConfig part, and
				// the getter's running number restarts at 0 here.
				var __retval = prague_struct_get_bool(this.Holder, 184, 4, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 184, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Task Polling Interval
		/// </summary>
		public virtual uint PollingInterval {
			get {
				// PollingInterval takes bytes 188 to 191, straight after the 4-byte Enabled flag.
				var __retval = prague_struct_get_uint32(this.Holder, 188, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 188, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PLC Good Firmware List
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<Firmware> GoodFirmwares {
			get {
				// The list field spans bytes 192 to 207, which gives the declared Size of 208.
				var __retval = prague_struct_get_ext_array_PlcFirmware(this.Holder, 192, 16, 2);
				GC.KeepAlive(this);
				return __retval;
			}
		}
	}

	/// <summary>
	/// PrPlcCheckerSettings
	/// </summary>
	[NativeStructInfo(Id = 0x77E2E7D8, Size = 88)]
	public class PlcCheckerSettings : TaskSettings {
		/// <summary>
		/// PLC Config List
		/// Array of ExtendedProperties.
		/// See IExtendedList.
		/// </summary>
		public virtual IExtendedList<PlcCheckerConfig> PlcConfigList {
			get {
				// TaskSettings takes the first 64 bytes, so this class's fields begin at 64; the
				// list has no setter and is reached only through this getter.
				var __retval = prague_struct_get_ext_array_PlcCheckerConfig(this.Holder, 64, 16, 0);
				GC.KeepAlive(this);
				return __retval;
			}
		}

		/// <summary>
		/// PerformOnce flag
		/// </summary>
		public virtual bool PerformOnce {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// PerformOnce is a 4-byte bool at 80 to 83, and bytes 84 to 87 complete the
				// declared Size of 88.
				var __retval = prague_struct_get_bool(this.Holder, 80, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 80, 4);
				GC.KeepAlive(this);
			}
		}
	}
} //namespace
