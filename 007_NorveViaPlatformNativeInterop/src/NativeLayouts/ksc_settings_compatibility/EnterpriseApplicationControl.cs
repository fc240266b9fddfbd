// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.EnterpriseApplicationControl
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Criterion
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CriterionFileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomCategory
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileVersion
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageTemplates
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Principal
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Rule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleWithCategory
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
