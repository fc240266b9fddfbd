// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.windows.detail
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RsaEncryptorBase
    {
        internal delegate* unmanaged[Stdcall]<void> destructor;
    }
}
