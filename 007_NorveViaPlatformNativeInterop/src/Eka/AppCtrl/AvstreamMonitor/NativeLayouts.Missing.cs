// Fields of the interop's own AV stream layout that AvStreamInformation reads and writes. The field
// layout is inferred from the callers (the wrapper's properties, in the order its Equals reads them),
// plain sequential layout; the real offsets are not known.
using System.Runtime.InteropServices;

namespace app_ctrl.avstream_monitor
{
    public unsafe partial struct AvStreamInformation
    {
        public long ApplicationId;
        public NativeLayouts.types.NativeCharBuffer Name;
        public NativeLayouts.types.NativeCharBuffer Path;
        public NativeLayouts.types.NativeCharBuffer DeviceName;
        public uint SessionId;
        public uint ProcessId;
        public ulong UniqueProcessId;
        public byte StreamType;
    }
}
