/*
 * Pair of 16-bit port values in a 0x18-byte record, used as the element type of WebService's
 * RemotePorts and LocalPorts lists.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D1E00, Size = 0x18)]
    public class FwPort : PragueStruct
    {

        internal FwPort(IStructHolder holder)
            : base(holder)
        {
        }

        protected FwPort(uint id)
            : base(id)
        {
        }

        public FwPort()
            : base(0xBF8D1E00)
        {
        }

        public virtual ushort PortLo
        {
            get
            {
                // PortLo occupies 0x10–0x11 and PortHi occupies 0x12–0x13. Neither setter compares
                // the two values, so nothing here keeps PortLo at or below PortHi.
                ushort retValue = NativeFieldAccessor.ReadUInt16(this.Holder, 0x0010, 0x0002, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt16(value, this.Holder, 0x0010, 0x0002);
                GC.KeepAlive(this);
            }
        }

        public virtual ushort PortHi
        {
            get
            {
                ushort retValue = NativeFieldAccessor.ReadUInt16(this.Holder, 0x0012, 0x0002, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt16(value, this.Holder, 0x0012, 0x0002);
                GC.KeepAlive(this);
            }
        }
    }
}
