// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace vpn_client
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReconnectAttemptInformation
    {
        internal ulong m_ReconnectAttemptNumber;
        internal uint m_ReconnectAttemptReason;
        internal VpnKnownProblemsRequestParams m_RequestParams;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemainingTrafficInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StateExtraInformation
    {
        internal long m_EndOfLifeUrl;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnConnectionEvent
    {
        internal uint m_EventCode;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnKnownProblemsRequestParams
    {
        internal long m_UserCountry;
        internal long m_VpnNodeCountry;
        internal long m_VpnNodeCity;
        internal OptionalVpnProvider m_VpnProvider;
        internal uint m_VpnProtocol;
        internal uint m_LicenseMode;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProvider
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalVpnProvider
    {
        internal uint m_Value;
        internal byte m_HasValue;
    }
}
