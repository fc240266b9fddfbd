// Layout structs of the interop's own native side that the task records in _.cs point at: the
// layout is inferred from the callers, which only cast the record's native value to them and
// touch no field, so they have none.
using System.Runtime.InteropServices;

namespace avz_facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvzCustomScript
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvzCustomScriptThreat
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvzPersistentData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvzScanResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AvzScanStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TaskSettings
    {
    }
}
