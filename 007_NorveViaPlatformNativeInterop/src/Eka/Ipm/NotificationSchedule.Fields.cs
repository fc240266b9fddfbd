using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class NotificationSchedule
    {
        public unsafe uint MaxRepeatCount
        {
            get
            {
                // The 4-byte field after RepeatPeriodInHours, read as unsigned like that one.
                int result = *((int*)GetNativeValue() + 1);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)GetNativeValue() + 1) = (int)value;
                GC.KeepAlive(this);
            }
        }
    }
}
