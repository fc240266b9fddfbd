using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The statistics record of an AVZ task profile, with the fields the AVZ profile helper reads.
    /// Inferred layout (no native layout or struct id is here): after the 24-byte TaskStatistics,
    /// the 16-byte LastEvent string slot at 24 and NeedReboot at 40. It declares no id of its own:
    /// a new record is the base statistics record's.
    /// </summary>
    [NativeStructInfo(Size = 48)]
    public class AVZScanStatistics : TaskStatistics
    {
        internal AVZScanStatistics(IStructHolder holder) : base(holder)
        {
        }

        public AVZScanStatistics()
        {
        }

        public virtual string LastEvent
        {
            get { var v = Holder.GetStr(24, 16, 4); GC.KeepAlive(this); return v; }
            set { Holder.RedirectStr(value, 24, 16); GC.KeepAlive(this); }
        }

        public virtual bool NeedReboot
        {
            get { var v = get_Boolean(40, 4, 5); GC.KeepAlive(this); return v; }
            set { set_Boolean(value, 40, 4); GC.KeepAlive(this); }
        }
    }
}
