// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace traffic_processing.product_features.wc
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageTemplateSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Rule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Schedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlCategory
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebControlSettings
    {
    }
}
