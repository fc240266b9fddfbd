// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksn.facade.hips
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileDescription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFileInfoCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WisdomOfCrowdsInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WoCGeoSharing
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WoCGeoSharingItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WoCGroupSharing
    {
    }
}
