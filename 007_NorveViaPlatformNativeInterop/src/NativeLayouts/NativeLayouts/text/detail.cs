// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts.text.detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record49
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record51
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record53
    {
    }
}
