// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace safe_banking
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PopularWebSitesUpdated
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeBrowserStartupInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserUrlSettings
    {
    }
}
