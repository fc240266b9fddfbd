// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.MailAv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AttachmentsFilterSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesSizeLimitSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesTimeLimitSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FilterWildcard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OutlookPluginSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
