/*
 * Wraps a 20-byte (0x14) native struct whose only field is a 12-byte list slot at offset 8;
 * ProfileEx embeds it at offset 664.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x161000, Size = 0x14)]
    public class ProfileExList : PragueStruct
    {
        internal ProfileExList(IStructHolder holder)
            : base(holder)
        {
        }

        protected ProfileExList(uint id)
            : base(id)
        {
        }

        public ProfileExList()
            : base(0x161000)
        {
        }

        public virtual IExtendedList<PragueStruct> ProfileExList0
        {
            get
            {
                // Elements are typed only as PragueStruct, and the property has no setter. 8 + 12
                // = 20, the full size.
                var ret = ((IExtendedList<PragueStruct>)Module1.uhu(this.Holder, offset: 8, size: 12, id: 0)); GC.KeepAlive(this); return ret;
            }
        }
    }
}
