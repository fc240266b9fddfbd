// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.balloons.product_state
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductStateBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SilentInstallResultBalloon
    {
    }
}
