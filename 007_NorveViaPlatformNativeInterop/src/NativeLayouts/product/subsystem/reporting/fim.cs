// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.fim
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FimAggregationEndReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FimAggregationStartReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FimFileChangedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FimNotFoundObjectsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FimProfileReport
    {
    }
}
