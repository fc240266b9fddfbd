// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.kart.Notifications
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ComponentsNotifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EmailNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EventNotifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SeverityNotifications
    {
    }
}
