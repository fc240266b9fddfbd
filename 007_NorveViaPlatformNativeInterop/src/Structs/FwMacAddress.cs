/*
 * Stores a firewall MAC entry as two raw 64-bit words plus a 32-bit type in a 0x28-byte record.
 * The class does no parsing, so splitting or joining address bytes across AddressData0 and
 * AddressData1 is left to callers.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D2300, Size = 0x28)]
    public class FwMacAddress : PragueStruct
    {

        internal FwMacAddress(IStructHolder holder)
            : base(holder)
        {
        }

        protected FwMacAddress(uint id)
            : base(id)
        {
        }

        public FwMacAddress()
            : base(0xBF8D2300)
        {
        }

        public virtual uint Type
        {
            get
            {
                // Type is declared first but lies after both data words, at 0x20–0x23, which is
                // within Size 0x28.
                uint retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0020, 0x0004, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0020, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 AddressData0
        {
            get
            {
                // AddressData0 and AddressData1 are adjacent at 0x10 and 0x18, and each accessor
                // passes a length of 8 for its own offset only.
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0010, 0x0008, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0010, 0x0008);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 AddressData1
        {
            get
            {
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0018, 0x0008, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0018, 0x0008);
                GC.KeepAlive(this);
            }
        }
    }
}
