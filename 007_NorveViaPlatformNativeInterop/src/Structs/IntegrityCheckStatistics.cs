using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Wrappers;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The statistics record of an integrity check task profile, with the two counters the Kes
    /// integrity check statistic reads. Inferred layout (no native layout or struct id is here):
    /// after the 32-byte TaskStatistics, InvalidFiles at 32 and ScannedFiles at 36. It declares no
    /// id of its own: a new record is the base statistics record's.
    /// </summary>
    [NativeStructInfo(Size = 40)]
    public class IntegrityCheckStatistics : TaskStatistics
    {
        internal IntegrityCheckStatistics(IStructHolder holder) : base(holder)
        {
        }

        public IntegrityCheckStatistics()
        {
        }

        public virtual uint InvalidFiles
        {
            get { var v = NativeInteropWrapper.ReadUInt32(this.Holder, 32, 4, 0); GC.KeepAlive(this); return v; }
            set { NativeInteropWrapper.WriteUInt32(value, this.Holder, 32, 4); GC.KeepAlive(this); }
        }

        public virtual uint ScannedFiles
        {
            get { var v = NativeInteropWrapper.ReadUInt32(this.Holder, 36, 4, 1); GC.KeepAlive(this); return v; }
            set { NativeInteropWrapper.WriteUInt32(value, this.Holder, 36, 4); GC.KeepAlive(this); }
        }
    }
}
