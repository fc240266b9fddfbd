// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace performance_tools.registry_scan
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRegistryProblemRepository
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
}
