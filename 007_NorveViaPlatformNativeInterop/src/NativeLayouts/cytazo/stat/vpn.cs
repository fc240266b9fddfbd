// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace cytazo.stat.vpn
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpTruncConnectModeTraits
    {
        internal uint m_value;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiAction
    {
        internal uint m_modificationType;
    }
}
