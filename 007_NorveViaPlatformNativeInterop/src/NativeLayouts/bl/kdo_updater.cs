// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.kdo_updater
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KdoFeatureStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UploaderTaskSettings
    {
    }
}
