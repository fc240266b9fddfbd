// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace browser_integration.virtual_keyboard
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlCategories
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlCategoryItemEnabledValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlMasksList
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlMasksListItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlMasksListItemEnabledValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserSettings
    {
    }
}
