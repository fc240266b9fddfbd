// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ky
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct lp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct lu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct rv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct uj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct we
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zm
    {
    }
}
