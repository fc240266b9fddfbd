// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NativeLayouts.product_platform.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseUserData
    {
    }
}
