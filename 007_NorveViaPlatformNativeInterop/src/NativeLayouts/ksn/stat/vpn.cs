// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksn.stat.vpn
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveAction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlAction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiAction
    {
    }
}
