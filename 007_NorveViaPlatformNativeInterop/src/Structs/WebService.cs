/*
 * Firewall service description in a 0x60-byte record with single-byte protocol, direction, ICMP
 * and TTL fields, 32-bit flags, two FwPort lists, a list of NetworkAdapterBinding and a short name
 * string. It is the top of a nesting path: AdapterBindings holds NetworkAdapterBinding entries,
 * which in turn hold FwAddress and FwMacAddress lists, and each level reads and writes through
 * NativeFieldAccessor on its own Holder. Scalar and string properties have getters and setters,
 * while the three list properties have no setter and are changed through the returned
 * IExtendedList.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D2000, Size = 0x60)]
    public class WebService : PragueStruct
    {

        internal WebService(IStructHolder holder)
            : base(holder)
        {
        }

        protected WebService(uint id)
            : base(id)
        {
        }

        public WebService()
            : base(0xBF8D2000)
        {
        }

        public virtual byte Proto
        {
            get
            {
                // The first five bytes form a packed run of Proto 0x10, Direction 0x11, IcmpType
                // 0x12, IcmpCode 0x13 and TTL 0x14, even though TTL is declared after the port
                // lists.
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0010, 0x0001, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0010, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte Direction
        {
            get
            {
                // Direction here is one byte wide, unlike the 32-bit
                // FirewallEventReport.Direction, so the two are separate fields of different
                // widths.
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0011, 0x0001, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0011, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte IcmpType
        {
            get
            {
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0012, 0x0001, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0012, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual byte IcmpCode
        {
            get
            {
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0013, 0x0001, 0x00000003);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0013, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Flags
        {
            get
            {
                // Flags starts at 0x18, leaving 0x15–0x17 between TTL and Flags unread.
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0018, 0x0004, 0x00000004);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0018, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<FwPort> RemotePorts
        {
            get
            {
                // RemotePorts at 0x20–0x2F and LocalPorts at 0x30–0x3F each hold FwPort entries.
                IExtendedList<FwPort> retValue = NativeFieldAccessor.ReadFwPortList(this.Holder, 0x0020, 0x0010, 0x00000005);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual IExtendedList<FwPort> LocalPorts
        {
            get
            {
                IExtendedList<FwPort> retValue = NativeFieldAccessor.ReadFwPortList(this.Holder, 0x0030, 0x0010, 0x00000006);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual byte TTL
        {
            get
            {
                // TTL is read at 0x14 despite its later place in the declaration order, and its
                // last read argument is 7, which follows declaration order.
                byte retValue = NativeFieldAccessor.ReadByte(this.Holder, 0x0014, 0x0001, 0x00000007);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteByte(value, this.Holder, 0x0014, 0x0001);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<NetworkAdapterBinding> AdapterBindings
        {
            get
            {
                // AdapterBindings spans 0x40–0x4F, and each element is a NetworkAdapterBinding
                // with its own address and MAC lists.
                IExtendedList<NetworkAdapterBinding> retValue = NativeFieldAccessor.ReadNetworkAdapterBindingList(this.Holder, 0x0040, 0x0010, 0x00000008);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual string ServiceShortName
        {
            get
            {
                // ServiceShortName occupies the last 0x10 bytes, 0x50–0x5F, ending exactly at Size
                // 0x60.
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0050, 0x0010, 0x00000009);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0050, 0x0010);
                GC.KeepAlive(this);
            }
        }
    }
}
