// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace vpn_client
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReconnectAttemptInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemainingTrafficInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StateExtraInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnKnownProblemsRequestParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProvider
    {
    }
}
