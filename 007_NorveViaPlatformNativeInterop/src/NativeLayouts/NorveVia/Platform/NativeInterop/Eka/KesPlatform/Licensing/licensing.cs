// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_functionality_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct licensed_object_t
    {
    }
}
