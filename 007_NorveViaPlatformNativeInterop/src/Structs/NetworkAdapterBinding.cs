/*
 * Describes one adapter binding as a name string, a 32-bit interface type, and lists of
 * FwMacAddress and FwAddress entries, all mapped onto a 0x48-byte record. WebService holds these
 * in its AdapterBindings list, so this type links WebService to the address entry types.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D2400, Size = 0x48)]
    public class NetworkAdapterBinding : PragueStruct
    {

        internal NetworkAdapterBinding(IStructHolder holder)
            : base(holder)
        {
        }

        protected NetworkAdapterBinding(uint id)
            : base(id)
        {
        }

        public NetworkAdapterBinding()
            : base(0xBF8D2400)
        {
        }

        public virtual string AdapterName
        {
            get
            {
                // AdapterName takes 0x10–0x1F and InterfaceType takes 0x20–0x23, and the lists
                // begin at 0x28.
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

        public virtual uint InterfaceType
        {
            get
            {
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0020, 0x0004, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0020, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<FwAddress> IpAddresses
        {
            get
            {
                // IpAddresses is declared before MacAddresses but sits after it, at 0x38–0x47,
                // ending at Size 0x48, while MacAddresses sits at 0x28–0x37.
                IExtendedList<FwAddress> retValue = NativeFieldAccessor.ReadFwAddressList(this.Holder, 0x0038, 0x0010, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual IExtendedList<FwMacAddress> MacAddresses
        {
            get
            {
                // Like IpAddresses, this list has no setter, so entries change only through the
                // returned IExtendedList.
                IExtendedList<FwMacAddress> retValue = NativeFieldAccessor.ReadFwMacAddressList(this.Holder, 0x0028, 0x0010, 0x00000003);
                GC.KeepAlive(this);
                return retValue;
            }
        }
    }
}
