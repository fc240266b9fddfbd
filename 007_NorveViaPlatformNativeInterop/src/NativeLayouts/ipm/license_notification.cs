// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ipm.license_notification
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DefaultNotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseNotification
    {
        internal long main_window_settings;
        internal long problem_list_settings;
        internal long alert_settings;
        internal long message_box_settings;
        internal long balloon_settings;
        internal long schedule;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MainWindowSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProblemListSettings
    {
    }
}
