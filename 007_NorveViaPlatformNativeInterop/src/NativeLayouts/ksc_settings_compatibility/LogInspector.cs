// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.LogInspector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BruteForceRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkLogonRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PredefinedRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PredefinedRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
