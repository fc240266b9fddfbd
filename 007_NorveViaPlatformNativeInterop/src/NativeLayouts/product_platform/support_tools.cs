// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.support_tools
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HelpUrlParam
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SessionConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StartupInfo
    {
    }
}
