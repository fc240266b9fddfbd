// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.ipm
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomizableItem
    {
        internal long content_id;
        internal byte disable_show_content;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GenericNewsItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IContent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IContentArray
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IContentAsyncCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IContentUpdateNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IIpmNewsProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IIpmUserPreferences
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InternalIpmUserPersistentSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmMultiUserPersistentSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmUserPersistentSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageBoxSettings
    {
        internal long WindowDisplaySettings;
        internal sbyte Product;
        internal ushort Height;
        internal ushort Width;
        internal global::product_platform.ipm.MessageBoxSettings.ContentUri_t ContentUri;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct ContentUri_t
        {
            internal int m_size;
            internal char* m_buf;
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MidTermUpgrade
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NewsItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RepeatableItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WindowDisplaySettings
    {
    }
}
