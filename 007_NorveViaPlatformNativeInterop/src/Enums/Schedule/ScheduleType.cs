namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// Implicit numbering from Minutely = 0 to AfterUpdate = 7. Order is part of the native contract.
/// </summary>
public enum ScheduleType : uint
{
    Minutely,
    Hourly,
    Daily,
    Weekly,
    ExactTime,
    Monthly,
    OnStartup,
    AfterUpdate
}
