// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace solveno_settings_compatibility.PlcChecker
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Firmware
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcConnectionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcEndpoint
    {
    }
}
