/*
 * Firewall address entry of 0x88 bytes holding a string form of the address, a list of IP values
 * and an IpMask. The string goes through NativeFieldAccessor, the IpMask is set with op_Assign on
 * the object the getter returns, and the IP list has no setter.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D1F00, Size = 0x88)]
    public class FwAddress : PragueStruct
    {

        internal FwAddress(IStructHolder holder)
            : base(holder)
        {
        }

        protected FwAddress(uint id)
            : base(id)
        {
        }

        public FwAddress()
            : base(0xBF8D1F00)
        {
        }

        public virtual string Address
        {
            get
            {
                // Address takes 0x10–0x1F, AddressIP takes 0x20–0x2F, and IP takes the 0x58 bytes
                // from 0x30, ending exactly at Size 0x88.
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0010, 0x0010, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0010, 0x0010);
                GC.KeepAlive(this);
            }
        }

        public virtual IpMask IP
        {
            get
            {
                IpMask retValue = NativeFieldAccessor.ReadIpMask(this.Holder, 0x0030, 0x0058, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                // Assigns through the object returned by the getter instead of calling a
                // NativeFieldAccessor write for the slot.
                this.IP.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<IP> AddressIP
        {
            get
            {
                // AddressIP is declared last but sits between Address and IP, and any change to it
                // has to go through the returned IExtendedList.
                IExtendedList<IP> retValue = NativeFieldAccessor.ReadIPList(this.Holder, 0x0020, 0x0010, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
        }
    }
}
