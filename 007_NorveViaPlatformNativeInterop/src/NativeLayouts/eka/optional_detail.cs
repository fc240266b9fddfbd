// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.optional_detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aby
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bld
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bmh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bmn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bnn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bnr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bns
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bnv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct boq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ix
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iy
    {
    }
}
