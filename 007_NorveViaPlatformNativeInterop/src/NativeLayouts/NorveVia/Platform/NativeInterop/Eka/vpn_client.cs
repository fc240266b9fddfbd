// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.vpn_client
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct licenseV2
    {
        internal global::NorveVia.Platform.NativeInterop.Eka.vpn_client.licenseV2.__impl_t __impl;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct __impl_t
        {
        }
    }
}
