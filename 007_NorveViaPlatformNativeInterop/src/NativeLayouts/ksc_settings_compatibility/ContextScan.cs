// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.ContextScan
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompoundFilesSettings
    {
        internal long sizeLimits;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
        internal long forceAdvancedDisinfection;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SizeLimitSettings
    {
        internal long enabled;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TimeLimitSettings
    {
        internal long enabled;
    }
}
