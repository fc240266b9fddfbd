// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace system_interceptors.intrusion_detection_system
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AttackFilter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BannedHost
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Exclude
    {
    }
}
