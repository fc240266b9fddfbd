// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileIO
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct db
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ij
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct jc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct jd
    {
    }
}
