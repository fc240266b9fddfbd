/*
 * Grows Profile's 664 bytes to 696 (0x2B8) by appending an embedded ProfileExList at 664 and a
 * 12-byte list of TaskReportDsc entries at 684.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x160E00, Size = 0x2B8)]
    public class ProfileEx : Profile
    {
        public virtual ProfileExList profiles
        {
            get
            {
                var ret = Module1.unx(this.Holder, offset: 664, size: 20, id: 0); GC.KeepAlive(this); return ret;
            }
            set
            {
                // The 20-byte slot at 664 matches ProfileExList's 0x14 size, so the setter assigns
                // into it through op_Assign rather than replacing it.
                this.profiles.op_Assign(value);
            }
        }

        public virtual IExtendedList<TaskReportDsc> reports
        {
            get
            {
                var ret = ((IExtendedList<TaskReportDsc>)Module1.unw(this.Holder, offset: 684, size: 12, id: 1)); GC.KeepAlive(this); return ret;
            }
        }
    }
}
