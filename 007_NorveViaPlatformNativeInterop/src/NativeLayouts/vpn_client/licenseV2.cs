// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace vpn_client.licenseV2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NoLicenseModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialModeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UnavailableLicenseModeInfo
    {
    }
}
