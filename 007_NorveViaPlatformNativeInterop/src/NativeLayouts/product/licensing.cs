// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_functionality_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct customer_information_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_serial_number_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct license_id_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct licensed_object_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct subscription_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ticket_id_t
    {
    }
}
