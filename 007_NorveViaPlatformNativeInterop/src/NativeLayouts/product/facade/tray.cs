// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.facade.tray
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AppCtrlSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ComponentsStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RunningStatistics
    {
    }
}
