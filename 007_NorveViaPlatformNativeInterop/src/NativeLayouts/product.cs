// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AppCategoriesTree
    {
        internal long m_Categories;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AppCategory
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AppCategoryTreeItem
    {
        internal bool m_BEnable;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConfirmServiceData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExecutableInfo
    {
        internal ulong m_ModuleId;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExecutableMetaInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IModuleInventoryCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequestController
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailSenderSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SoftwareVersion
    {
    }
}
