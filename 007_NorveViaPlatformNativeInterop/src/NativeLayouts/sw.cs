// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace sw
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HeuristicModeSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwProductSettings1
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwProductSettings2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwProductSettings3
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwUpdEkaSettings5
    {
    }
}
