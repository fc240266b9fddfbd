/*
 * Exposes fixed-size native structures as managed classes whose properties read and write fields
 * at fixed byte positions inside the memory reached through the inherited Holder. Every accessor
 * hands Holder, a byte offset and a field width to a Module1 helper, and getters also pass the
 * field's zero-based position in declaration order. The offsets add up exactly to the Size in each
 * NativeStructInfo attribute, so the numbers in the accessors and the attribute must change
 * together. Nested structures and lists come back as wrappers over regions inside the parent, and
 * DcSettings ties most of the other types together by embedding or listing them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Concurrent;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
namespace NorveVia.Platform.NativeInterop.Structs
{ 
    /// <summary>
    /// Two embedded UpdateTaskSettings blocks of 432 bytes each follow the first 64 bytes, which
    /// are left to TaskSettings: the local one at 64 and the mobile one at 496, so 496 + 432 = 928,
    /// the declared Size. Growing either block means moving the mobile offset and the Size
    /// together.
    /// </summary>
    [NativeStructInfo(Id = 890318587, Size = 928)]
    public class GroupUpdateTaskSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute Struct UpdateTaskSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.UpdateTaskSettings TaskSettingsLocal
        {
            get
            {
                // Returns a wrapper over the 432-byte region starting at byte 64 of this
                // structure, not a separate copy of it. The final argument 0 marks this as the
                // first field declared in the class.
                var val = Module1.viq(Holder, 64, 432, 0);
                // Keeps this wrapper reachable until the native call that used Holder has
                // returned; without it the collector could reclaim the object right after Holder
                // is read, while the call is still running.
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // The setter does not replace a reference. It fetches the embedded wrapper through
                // the getter and passes value to that wrapper's op_Assign, so the target is always
                // the region at offset 64.
                TaskSettingsLocal.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct UpdateTaskSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.UpdateTaskSettings TaskSettingsMobile
        {
            get
            {
                // Starts at 496, which is 64 + 432, directly after the local block with no gap
                // between them, and passes field position 1.
                var val = Module1.viq(Holder, 496, 432, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Like the local setter, this writes through the wrapper for the region at offset
                // 496 rather than storing value itself.
                TaskSettingsMobile.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout of 56 bytes: the SSID string slot at 16 (16 wide), two 4-byte unsigned values at 32
    /// and 36, and the comment string slot at 40 (16 wide), ending at 40 + 16 = 56. The
    /// parameterless constructor passes the same number as the attribute's Id, while the holder
    /// constructor wraps existing memory and the protected id constructor lets subclasses supply
    /// their own Id.
    /// </summary>
    [NativeStructInfo(Id = 3157551164, Size = 56)]
    public class DcTrustedWirelessNetwork : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcTrustedWirelessNetwork(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcTrustedWirelessNetwork(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcTrustedWirelessNetwork() : base(3157551164)
        {
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcSSID
        {
            get
            {
                // String fields take a 16-byte slot here and elsewhere in this file, and the
                // getter for position 0 reads the slot at offset 16.
                string val = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Setters take the same offset and width as their getter but no position argument,
                // so moving a field means editing both accessors.
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint DcEncryptionType
        {
            get
            {
                // Offset 32 comes right after the SSID slot (16 + 16), and this is field position
                // 1.
                var val = Module1.vms(Holder, 32, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint DcAuthenticationMode
        {
            get
            {
                // Starts at 36, which is 32 + 4, immediately after the encryption type, as field
                // position 2.
                var val = Module1.vms(Holder, 36, 4, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcComment
        {
            get
            {
                // Starts at 40, which is 36 + 4, and as field position 3 it is the last field in
                // the 56-byte layout.
                string val = Module1.vmo(Holder, 40, 16, 3);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Holds a single list of trusted networks in a 16-byte slot at offset 16, so 16 + 16 = 32
    /// matches the declared Size. Its constructors follow the same three-way pattern as the other
    /// PragueStruct types here.
    /// </summary>
    [NativeStructInfo(Id = 1512451868, Size = 32)]
    public class DcWirelessNetworkSettings : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcWirelessNetworkSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcWirelessNetworkSettings(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcWirelessNetworkSettings() : base(1512451868)
        {
        }
        /// <summary>
        /// List DcTrustedWirelessNetwork
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedWirelessNetwork> DcTrustedNetworks
        {
            get
            {
                // Only a getter exists, so the list wrapper cannot be swapped out. Callers change
                // entries through the returned IExtendedList, which is backed by the slot at
                // offset 16.
                var val = Module1.vip(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return val;
            }
        }
    }
    /// <summary>
    /// Eight boolean flags sit in consecutive 4-byte slots from 16 to 44: Text 16, Video 20, Audio
    /// 24, Images 28, Executable 32, Office 36, Databases 40, Archives 44. The last one ends at 48,
    /// the declared Size, and field positions run from 0 to 7 in the same order.
    /// </summary>
    [NativeStructInfo(Id = 4059113696, Size = 48)]
    public class DcFileFormatFilter : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcFileFormatFilter(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcFileFormatFilter(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcFileFormatFilter() : base(4059113696)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Text
        {
            // MarshalAs U1 makes the bool cross a native boundary as a single byte, while the
            // width passed to the helper describes the 4-byte slot the flag occupies in the
            // structure.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads flag position 0 from the slot at 16, and 4 is the slot width rather than
                // the size of a C# bool.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the flag into the same 4-byte slot at 16 that the getter reads.
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Video
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Offset 20 is 16 + 4, the slot right after Text, and this is field position 1.
                var val = Module1.vmq(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Audio
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Each later flag adds 4 to the offset and 1 to the position, so here they are 24
                // and 2.
                var val = Module1.vmq(Holder, 24, 4, 2);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 24, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Images
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 28, 4, 3);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 28, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Executable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Executable is position 4 at offset 32, which is 16 + 4 × 4.
                var val = Module1.vmq(Holder, 32, 4, 4);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Office
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 36, 4, 5);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Databases
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 40, 4, 6);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 40, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Archives
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The last flag at 44, position 7, takes bytes 44 to 47 and fills the 48-byte
                // structure exactly.
                var val = Module1.vmq(Holder, 44, 4, 7);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 44, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout of 104 bytes: Enable at 16, a 4-byte gap, an 8-byte size at 24, the mode at 32, the
    /// filter switch at 36, an embedded 48-byte DcFileFormatFilter at 40, and a principals list
    /// slot at 88. That last slot ends at 88 + 16 = 104, the declared Size.
    /// </summary>
    [NativeStructInfo(Id = 2157876413, Size = 104)]
    public class DcFileOperationsMonitoringSettings : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcFileOperationsMonitoringSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcFileOperationsMonitoringSettings(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcFileOperationsMonitoringSettings() : base(2157876413)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool Enable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The first field, at position 0, uses a 4-byte boolean slot at 16, so bytes 20 to
                // 23 stay unused before the 8-byte field.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U8
        /// </summary>
        public virtual ulong MinimumFileSize
        {
            get
            {
                // The 8-byte unsigned value starts at 24, not at 20, which keeps it on an 8-byte
                // boundary. It is field position 1, so the positions count fields and not bytes.
                var val = Module1.vmm(Holder, 24, 8, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vml(value, Holder, 24, 8);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint FileMonitoringMode
        {
            get
            {
                // Offset 32 is 24 + 8, directly after the 64-bit size, and this is field position
                // 2.
                var val = Module1.vms(Holder, 32, 4, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool UseFileFormatFilter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 3 at offset 36 is the boolean slot just before the embedded filter.
                var val = Module1.vmq(Holder, 36, 4, 3);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct DcFileFormatFilter
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcFileFormatFilter FileFormatFilter
        {
            get
            {
                // Width 48 equals DcFileFormatFilter's declared Size, so the nested filter covers
                // bytes 40 to 87. The helper used here fixes the wrapper type that is returned, so
                // changing this property's type means changing the helper as well.
                var val = Module1.vio(Holder, 40, 48, 4);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Assignment copies nothing into this object directly. It goes through op_Assign
                // on the filter wrapper that the getter returns for offset 40.
                FileFormatFilter.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// List DcPrincipal
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcPrincipal> Principals
        {
            get
            {
                // The list slot at 88 is 16 bytes wide, the same width as the other list and
                // string slots in this file, and this is field position 5. There is no setter, so
                // callers edit the list through the returned wrapper.
                var val = Module1.vjd(Holder, 88, 16, 5);
                GC.KeepAlive(this);
                return val;
            }
        }
    }
    /// <summary>
    /// Layout of 48 bytes: a boolean slot at 16, then a binary field at 20 that is 21 bytes wide
    /// and ends at 41. The declared Size of 48 leaves bytes 41 to 47 past the last field.
    /// </summary>
    [NativeStructInfo(Id = 2523068330, Size = 48)]
    public class DcSchedule : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcSchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcSchedule(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcSchedule() : base(2523068330)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool DcScheduleEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 0 is the 4-byte boolean slot at 16.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Binary
        /// </summary>
        public virtual byte[] DcScheduleData
        {
            get
            {
                // The binary field is read as a byte array from the region at 20 with width 21.
                // This is the only field in the file with an odd width.
                var val = Module1.vfb(Holder, 20, 21, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Writes the array back to the same 21-byte region at 20 that the getter reads.
                Module1.vfc(value, Holder, 20, 21);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout of 88 bytes: a 4-byte id at 16, a 16-byte name slot at 24, and an embedded 48-byte
    /// DcSchedule at 40, which ends at 40 + 48 = 88, the declared Size.
    /// </summary>
    [NativeStructInfo(Id = 3435603528, Size = 88)]
    public class DcInterval : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcInterval(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcInterval(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcInterval() : base(3435603528)
        {
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint DcIntervalId
        {
            get
            {
                // Position 0 at 16 is only 4 bytes wide, so bytes 20 to 23 are unused before the
                // name slot.
                var val = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcIntervalName
        {
            get
            {
                // The name string starts at 24 rather than 20, matching the padding seen before
                // the 16-byte slots elsewhere, and it is field position 1.
                string val = Module1.vmo(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 24, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct DcSchedule
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcSchedule DcIntervalSchedule
        {
            get
            {
                // Width 48 equals DcSchedule's declared Size, so the returned wrapper covers bytes
                // 40 to 87 of this interval.
                var val = Module1.vin(Holder, 40, 48, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Writes through the embedded schedule wrapper's op_Assign, so value's contents
                // end up in the region at 40 instead of replacing the wrapper.
                DcIntervalSchedule.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout of 24 bytes: a boolean slot at 16 and a 4-byte unsigned value at 20, ending at 24,
    /// the declared Size.
    /// </summary>
    [NativeStructInfo(Id = 2589928513, Size = 24)]
    public class DcAntiBridgingRule : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcAntiBridgingRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcAntiBridgingRule(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcAntiBridgingRule() : base(2589928513)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool DcAntiBridgingEnableRule
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 0 is the enable flag in the 4-byte slot at 16.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint DcAntiBridgingConnectionType
        {
            get
            {
                // Position 1 at 20 (16 + 4) is the last field and fills the structure to 24.
                var val = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout of 40 bytes: a boolean slot at 16, then a rules list slot at 24 (16 wide) ending at
    /// 40. Bytes 20 to 23 are skipped so the list slot starts on an 8-byte boundary.
    /// </summary>
    [NativeStructInfo(Id = 3773056464, Size = 40)]
    public class DcAntiBridgingSettings : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcAntiBridgingSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcAntiBridgingSettings(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcAntiBridgingSettings() : base(3773056464)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool DcAntiBridgingEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 0 is the 4-byte flag slot at 16.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// List DcAntiBridgingRule
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingRule> DcAntiBridgingRules
        {
            get
            {
                // The list getter for DcAntiBridgingRule entries uses its own helper, so the
                // element type is tied to the helper called here. As with the other lists, there
                // is no setter.
                var val = Module1.vim(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return val;
            }
        }
    }
    /// <summary>
    /// A single boolean slot at 16 uses bytes 16 to 19, and the declared Size of 24 leaves bytes 20
    /// to 23 after it.
    /// </summary>
    [NativeStructInfo(Id = 4236499396, Size = 24)]
    public class DcExtendedBluetoothSettings : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Initializes the object from holder
        /// </summary>
        internal DcExtendedBluetoothSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Initializes the object with id
        /// </summary>
        protected DcExtendedBluetoothSettings(uint id) : base(id)
        {
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public DcExtendedBluetoothSettings() : base(4236499396)
        {
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool DcAllowBluetoothHid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 0 at 16 is the only field, read from its 4-byte slot.
                var val = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Fields start at 64, after the region left to TaskSettings. The layout runs through three
    /// list slots, an embedded 32-byte wireless block at 96, four 16-byte string slots from 144 to
    /// 207, a flag at 208, and embedded blocks of 104 bytes at 216, 40 bytes at 320 and 24 bytes at
    /// 360. A final flag sits at 384, and the declared Size of 392 extends past its 4-byte slot.
    /// </summary>
    [NativeStructInfo(Id = 1071218516, Size = 392)]
    public class DcSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// List DcAccessRule
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcAccessRule> DcAccessRules
        {
            get
            {
                // Position 0 is the access-rule list slot at 64, 16 bytes wide. It has no setter,
                // so changes go through the returned list.
                var val = Module1.vil(Holder, 64, 16, 0);
                GC.KeepAlive(this);
                return val;
            }
        }
        /// <summary>
        /// List DcTrustedDevice
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcTrustedDevice> DcTrustedDeviceRules
        {
            get
            {
                // Position 1 at 80 (64 + 16) holds the trusted-device list, again with only a
                // getter.
                var val = Module1.vik(Holder, 80, 16, 1);
                GC.KeepAlive(this);
                return val;
            }
        }
        /// <summary>
        /// Attribute Struct DcWirelessNetworkSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcWirelessNetworkSettings DcWirelessNetworkSettings
        {
            get
            {
                // Width 32 equals DcWirelessNetworkSettings' declared Size, so the nested block
                // covers bytes 96 to 127. It is field position 2.
                var val = Module1.vij(Holder, 96, 32, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // The setter writes through the wrapper for the region at 96, and a property named
                // like its type here refers to the getter of this property.
                DcWirelessNetworkSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// List DcInterval
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.DcInterval> DcTimeIntervals
        {
            get
            {
                // Position 3 at 128 comes right after the 32-byte wireless block (96 + 32) and
                // holds the list of DcInterval entries.
                var val = Module1.vii(Holder, 128, 16, 3);
                GC.KeepAlive(this);
                return val;
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcBlockMsg
        {
            get
            {
                // The four message strings take consecutive 16-byte slots at 144, 160, 176 and
                // 192, with positions 4 to 7.
                string val = Module1.vmo(Holder, 144, 16, 4);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 144, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcComplaintAddr
        {
            get
            {
                string val = Module1.vmo(Holder, 160, 16, 5);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 160, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcComplaintSubj
        {
            get
            {
                string val = Module1.vmo(Holder, 176, 16, 6);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 176, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string DcComplaintMsg
        {
            get
            {
                string val = Module1.vmo(Holder, 192, 16, 7);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 192, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool AllowRequestAccessDc
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 8 is a 4-byte boolean slot at 208, right after the last string slot
                // (192 + 16).
                var val = Module1.vmq(Holder, 208, 4, 8);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 208, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct DcFileOperationsMonitoringSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcFileOperationsMonitoringSettings DcFileOperationsMonitoringSettings
        {
            get
            {
                // The 104-byte block starts at 216 rather than 212, leaving bytes 212 to 215
                // unused. It ends at 320, and 104 matches DcFileOperationsMonitoringSettings'
                // declared Size.
                var val = Module1.vih(Holder, 216, 104, 9);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                DcFileOperationsMonitoringSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct DcAntiBridgingSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcAntiBridgingSettings DcAntiBridgingSettings
        {
            get
            {
                // Starts exactly where the monitoring block ends (216 + 104 = 320), and width 40
                // matches DcAntiBridgingSettings' declared Size.
                var val = Module1.vig(Holder, 320, 40, 10);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                DcAntiBridgingSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct DcExtendedBluetoothSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.DcExtendedBluetoothSettings DcExtendedBluetoothSettings
        {
            get
            {
                // Starts at 360, which is 320 + 40, and width 24 matches
                // DcExtendedBluetoothSettings' declared Size, so it ends at 384.
                var val = Module1.vif(Holder, 360, 24, 11);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                DcExtendedBluetoothSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool DcNotifyOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Position 12 is the last field, a 4-byte slot at 384. Bytes 388 to 391 lie past
                // it within the declared 392.
                var val = Module1.vmq(Holder, 384, 4, 12);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 384, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Two 4-byte unsigned values follow the 64 bytes left to TaskSettings, at 64 and 68, ending at
    /// 72, the declared Size.
    /// </summary>
    [NativeStructInfo(Id = 1250712027, Size = 72)]
    public class PrTrackingServiceSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint trackingServiceId
        {
            get
            {
                // Position 0 is read from the 4-byte slot at 64, the first byte after the base
                // region.
                var val = Module1.vms(Holder, 64, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint processingMode
        {
            get
            {
                // Position 1 at 68 (64 + 4) is the last field and fills the structure to 72.
                var val = Module1.vms(Holder, 68, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
