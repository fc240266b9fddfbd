// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace boost.unordered.detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aud
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct auf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct auj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aul
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aur
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct auw
    {
    }
}
