// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.ksvla
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SvmConnectionStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SvmLicenseTypeReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ViisConnectionStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VirtualMachineImageStatusReport
    {
    }
}
