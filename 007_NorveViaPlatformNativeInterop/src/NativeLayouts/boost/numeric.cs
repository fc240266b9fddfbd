// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace boost.numeric
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bad_numeric_cast
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct negative_overflow
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct positive_overflow
    {
    }
    public enum range_check_result
    {
        cInRange,
        cPosOverflow,
        cNegOverflow,
    }
}
