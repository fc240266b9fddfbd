/*
 * Read/write view over a 0x1A8-byte firewall event record that extends TaskHeader. Scalar and
 * string properties use the typed NativeFieldAccessor read/write pairs. The IP and MAC properties
 * return objects for their own 0x50- and 0x20-byte slices and are set through op_Assign on those
 * objects. AppGroupPath has no setter, so any change has to go through the IExtendedList it
 * returns. Every accessor goes straight to Holder and then calls GC.KeepAlive(this). Properties
 * are declared in a different order from their offsets, and FirewallEventReportEx appends one
 * field after this layout.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// In offset order the fields are: ApplicationName 0x50, HipsResourceName 0x60, HipsRuleID
    /// 0x78, Severity 0x7C, Direction 0x80, EventType 0x84, LogType 0x88, Action 0x8C, Proto 0x90,
    /// SocketType 0x91, LocalPort 0x92, Time 0x98, RemoteIP 0xA0, LocalIP 0xF0, IcmpType 0x140,
    /// IcmpCode 0x141, RemotePort 0x142, RemoteMAC 0x148, LocalMAC 0x168, EthProto 0x188, Flags
    /// 0x18C, AppGroupPath 0x190 and reasonPermit 0x1A0. No property in this class is placed below
    /// 0x50.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8D1800, Size = 0x1a8)]
    public class FirewallEventReport : TaskHeader
    {

        /// <summary>
        /// The class declares no constructors, so C# supplies a public parameterless one that calls
        /// TaskHeader's parameterless constructor, and no Id is passed from here.
        /// </summary>
        public virtual uint Action
        {
            get
            {
                // Action is read as four bytes at 0x8C. The last argument to each read counts 0,
                // 1, 2… in declaration order, not in offset order, so Action gets 0 although it is
                // not the lowest offset.
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x008c, 0x0004, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x008c, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual byte IcmpType
        {
            get
            {
                // IcmpType and IcmpCode are single bytes at 0x140 and 0x141, directly after
                // LocalIP's slice ends at 0x140, and RemotePort follows at 0x142.
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0140, 0x0001, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0140, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte IcmpCode
        {
            get
            {
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0141, 0x0001, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0141, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte Proto
        {
            get
            {
                // Proto, SocketType and LocalPort share the four bytes 0x90–0x93, packed as 1 + 1
                // + 2 bytes.
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0090, 0x0001, 0x00000003);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0090, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte SocketType
        {
            get
            {
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0091, 0x0001, 0x00000004);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0091, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual uint HipsRuleID
        {
            get
            {
                // HipsRuleID, Severity, Direction, EventType, LogType and Action form a run of six
                // 32-bit fields from 0x78 to 0x8F.
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0078, 0x0004, 0x00000005);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0078, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Severity
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x007c, 0x0004, 0x00000006);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x007c, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual uint LogType
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0088, 0x0004, 0x00000007);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0088, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Direction
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0080, 0x0004, 0x00000008);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0080, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual uint EventType
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0084, 0x0004, 0x00000009);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0084, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 Time
        {
            get
            {
                // Time is a raw 64-bit value at 0x98, and no conversion is applied here, so
                // callers get whatever encoding the record holds.
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0098, 0x0008, 0x0000000a);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0098, 0x0008);
                GC.KeepAlive(this);
            }
        }

        public virtual IP RemoteIP
        {
            get
            {
                // Returns the IP object that NativeFieldAccessor.ReadIP builds for the 0x50 bytes
                // at 0xA0–0xEF.
                IP retValue = NativeFieldAccessor.ReadIP(this.Holder, 0x00a0, 0x0050, 0x0000000b);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                // Setting reads RemoteIP through the getter and calls op_Assign(value) on the
                // result instead of writing through NativeFieldAccessor. The value is handed over
                // without a null check here.
                this.RemoteIP.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual IP LocalIP
        {
            get
            {
                IP retValue = NativeFieldAccessor.ReadIP(this.Holder, 0x00f0, 0x0050, 0x0000000c);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                // Uses the same pattern as RemoteIP for the slice at 0xF0, and the RemoteMAC and
                // LocalMAC setters below do the same.
                this.LocalIP.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual ushort RemotePort
        {
            get
            {
                // RemotePort lives at 0x142 while LocalPort is at 0x92, so the two ports are not
                // adjacent in the record.
                ushort retValue = NativeFieldAccessor.ReadUInt16(this.Holder, 0x0142, 0x0002, 0x0000000d);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt16(value, this.Holder, 0x0142, 0x0002);
                GC.KeepAlive(this);
            }
        }

        public virtual ushort LocalPort
        {
            get
            {
                ushort retValue = NativeFieldAccessor.ReadUInt16(this.Holder, 0x0092, 0x0002, 0x0000000e);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt16(value, this.Holder, 0x0092, 0x0002);
                GC.KeepAlive(this);
            }
        }

        public virtual string HipsResourceName
        {
            get
            {
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0060, 0x0010, 0x0000000f);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0060, 0x0010);
                GC.KeepAlive(this);
            }
        }

        public virtual string ApplicationName
        {
            get
            {
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0050, 0x0010, 0x00000010);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0050, 0x0010);
                GC.KeepAlive(this);
            }
        }

        public virtual MAC RemoteMAC
        {
            get
            {
                // RemoteMAC and LocalMAC are 0x20-byte slices at 0x148 and 0x168, and together
                // they end at 0x188, where EthProto begins.
                MAC retValue = NativeFieldAccessor.ReadMAC(this.Holder, 0x0148, 0x0020, 0x00000011);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                this.RemoteMAC.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual MAC LocalMAC
        {
            get
            {
                MAC retValue = NativeFieldAccessor.ReadMAC(this.Holder, 0x0168, 0x0020, 0x00000012);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                this.LocalMAC.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual ushort EthProto
        {
            get
            {
                // EthProto is two bytes at 0x188, and Flags starts at 0x18C, leaving 0x18A–0x18B
                // unread.
                ushort retValue = NativeFieldAccessor.ReadUInt16(this.Holder, 0x0188, 0x0002, 0x00000013);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt16(value, this.Holder, 0x0188, 0x0002);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Flags
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x018c, 0x0004, 0x00000014);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x018c, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<TreeItemInfo> AppGroupPath
        {
            get
            {
                // AppGroupPath covers 0x190–0x19F as a list of TreeItemInfo entries.
                IExtendedList<TreeItemInfo> retValue = NativeFieldAccessor.ReadTreeItemInfoList(this.Holder, 0x0190, 0x0010, 0x00000015);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual uint reasonPermit
        {
            get
            {
                // reasonPermit is the last field, at 0x1A0–0x1A3, inside the 0x1A8 Size, and
                // FirewallEventReportEx places its Data field at 0x1A8.
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x01a0, 0x0004, 0x00000016);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x01a0, 0x0004);
                GC.KeepAlive(this);
            }
        }
    }
}
