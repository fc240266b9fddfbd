// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace performance_tools
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DiskSpaceNotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DuplicateFile
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DuplicateFilesGroup
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IProblemRepositoryProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeFilesScanTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct QuickStartupNotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryProblem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryScanTaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryScanTaskStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovedFilesData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemovedFromCategoryInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShellLinkInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StartupItemsUpdateData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TotalDuplicateFilesScanResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TotalLargeFilesScanResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserNotificationSettings
    {
    }
}
