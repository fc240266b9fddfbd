/*
 * Groups two lists of FwAddress entries, remote and local, in a 0x30-byte record. Both properties
 * are get-only, so entries are added or removed through the IExtendedList each getter returns.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D2100, Size = 0x30)]
    public class IpRange : PragueStruct
    {

        internal IpRange(IStructHolder holder)
            : base(holder)
        {
        }

        protected IpRange(uint id)
            : base(id)
        {
        }

        public IpRange()
            : base(0xBF8D2100)
        {
        }

        public virtual IExtendedList<FwAddress> RemoteAddresses
        {
            get
            {
                // RemoteAddresses uses 0x10–0x1F and LocalAddresses uses 0x20–0x2F, which together
                // fill the record to Size.
                IExtendedList<FwAddress> retValue = NativeFieldAccessor.ReadFwAddressList(this.Holder, 0x0010, 0x0010, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
        }

        public virtual IExtendedList<FwAddress> LocalAddresses
        {
            get
            {
                IExtendedList<FwAddress> retValue = NativeFieldAccessor.ReadFwAddressList(this.Holder, 0x0020, 0x0010, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
        }
    }
}
