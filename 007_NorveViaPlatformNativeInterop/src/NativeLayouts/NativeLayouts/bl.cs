// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts.bl
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmBriefState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseCheckData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseParametersChangedDetailedEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestedLicenseExpiration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestedLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedCheckInfo
    {
    }
}
