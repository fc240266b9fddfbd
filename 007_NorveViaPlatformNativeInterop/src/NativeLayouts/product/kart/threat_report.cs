// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.kart.threat_report
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemoteThreatEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatEventBase
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatReport
    {
    }
}
