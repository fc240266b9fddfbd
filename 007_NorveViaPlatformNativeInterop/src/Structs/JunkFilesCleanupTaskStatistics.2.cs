/*
 * Adds two uint counters to the TaskStatistics layout. They are read and written through Holder at
 * offsets 32 and 36, and the slot index restarts at 0 in this class.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;

    [NativeStructInfo(Id = 0x2F605370, Size = 40)]
    public unsafe partial class JunkFilesCleanupTaskStatistics : TaskStatistics
    {
        public virtual uint total
        {
            get
            {
                uint __ret =  vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint current
        {
            get
            {
                // The last slot ends at 36 + 4 = 40, the declared Size.
                uint __ret =  vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
