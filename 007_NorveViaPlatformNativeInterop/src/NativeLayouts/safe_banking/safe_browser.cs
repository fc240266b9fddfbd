// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace safe_banking.safe_browser
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Cookie
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LaunchInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NavigateParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RefererCookies
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StateInfo
    {
    }
}
