// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.bl.feature_usage
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFeatureUsageControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IStructuredFeatureUsageControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUiStatisticsControl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUiTechnicalStatisticsControl
    {
    }
}
