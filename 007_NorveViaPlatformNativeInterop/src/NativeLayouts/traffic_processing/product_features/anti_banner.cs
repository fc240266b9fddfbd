// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace traffic_processing.product_features.anti_banner
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LocalizedSubscriptionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LocalizedSubscriptionsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubscriptionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskPerUserSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskUserSettings
    {
    }
}
