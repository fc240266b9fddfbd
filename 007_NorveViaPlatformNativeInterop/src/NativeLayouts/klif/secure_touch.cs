// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace klif.secure_touch
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISecureTouchHandler
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScreenMetrics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TouchEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TouchPosition
    {
    }
}
