// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBpi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeCjs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeCrd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeCvf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeCvh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeStdString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct auh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aun
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bad_cast
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bqb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bqc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bqd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bqe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct de
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct es
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct runtime_error
    {
    }
}
