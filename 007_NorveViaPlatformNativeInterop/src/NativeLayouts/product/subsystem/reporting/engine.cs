// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.engine
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EngineInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KDB
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SSB
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Scanner
    {
    }
}
