// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace garratra.interproduct_facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisAntiBannerStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKisAntiTrackingStateEvents
    {
    }
}
