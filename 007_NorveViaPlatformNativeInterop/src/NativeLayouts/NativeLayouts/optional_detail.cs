// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts.optional_detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record38
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record39
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record42
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record43
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record44
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record45
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record46
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record47
    {
    }
}
