// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.ipm.balloons
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NewsBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnreadNewsBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnreadSingleNewsItemBalloon
    {
    }
}
