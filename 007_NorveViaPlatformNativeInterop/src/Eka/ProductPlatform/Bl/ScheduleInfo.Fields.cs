using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    // The fields that ScheduleInfo's Equals reads and its file does not hold. The native layout gives
    // no offsets: inferred, after the 4-byte id at 0, in the order Equals names them: the class id
    // (4 bytes), the name (a 32-byte native text), the next run time (Unix seconds, as the other
    // native times).
    public partial class ScheduleInfo
    {
        public unsafe uint ClassId
        {
            get { var value = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return value; }
        }

        public unsafe string Name
        {
            get { var value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return value; }
        }

        public unsafe DateTime NextRunTimeUTC
        {
            get { var value = Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 40)); GC.KeepAlive(this); return value; }
        }
    }
}
