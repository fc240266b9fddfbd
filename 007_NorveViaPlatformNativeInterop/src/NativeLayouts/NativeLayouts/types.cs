// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts.types
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock001
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock003
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock007
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock009
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock010
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock011
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock012
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock013
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock016
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock017
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock021
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock023
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock036
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock040
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock046
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock093
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeBlock127
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeCharBuffer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord08
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord09
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord10
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord13
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord14
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord15
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord16
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord19
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord22
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord24
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord25
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord26
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord30
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord31
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord49
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord51
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord52
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord54
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord55
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord65
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord66
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord67
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord68
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord69
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeRecord72
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeTextBuffer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record100
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record101
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record102
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record103
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record104
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record105
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record106
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record107
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record108
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record109
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record110
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record112
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record115
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record116
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record78
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct variant_t
    {
    }
}
