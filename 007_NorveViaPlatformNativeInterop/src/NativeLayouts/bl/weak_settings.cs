// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.weak_settings
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWeakSettingsOperationResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWeakSettingsPerUserFacade
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessingExtraInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessingResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleProcessingResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingPerUserStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingProcessingItem
    {
    }
}
