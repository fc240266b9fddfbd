// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClrRecord23
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InteropHandle
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkj
    {
    }
}
