namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// Manual = 0, Enabled = 1, Auto = 2.
/// </summary>
public enum ScheduleMode : uint
{
    Manual,
    Enabled,
    Auto
}
