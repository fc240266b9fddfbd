// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.mpl_v2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aty
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dw
    {
    }
}
