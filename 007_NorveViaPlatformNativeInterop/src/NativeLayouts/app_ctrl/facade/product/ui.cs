// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace app_ctrl.facade.product.ui
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationSecurityRating
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AreaInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileEntry
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IApplicationInfoProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IApplicationSecurityRatingCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IModuleKsnInfoCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ModuleInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ModuleKsnInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessesRTInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemPerformanceInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WisdomOfCrowdsInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WocGeoSharing
    {
    }
}
