// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksde.interproduct_facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisAntiBannerStateEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisAntiTrackingStateEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWiFiProtectionStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWiFiProtectionStateEventsSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWiFiProtectionStateProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KsdeLicenseInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegionInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemainingTrafficInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConectionState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiProtectionState
    {
    }
}
