// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.Statistics
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BitlockerVolumeStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Common
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DiskEncryption
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FdeDriveStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileEncryption
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FleDriveStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RunProgram
    {
    }
}
