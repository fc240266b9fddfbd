// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.ksc_server_binding
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductBindedToKscServerReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductBindingDisabledReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductHasBeenBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductRebindedToKscServerReport
    {
    }
}
