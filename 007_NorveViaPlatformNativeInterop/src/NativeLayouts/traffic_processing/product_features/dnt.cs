// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace traffic_processing.product_features.dnt
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SocialNetwork
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrackingServiceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UrlMatchingRule
    {
    }
}
