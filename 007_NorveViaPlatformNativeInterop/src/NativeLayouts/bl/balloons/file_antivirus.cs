// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.balloons.file_antivirus
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AmsiInfectedObjectFoundBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InfectedObjectNotProcessedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InfectedObjectProcessedBalloon
    {
    }
}
