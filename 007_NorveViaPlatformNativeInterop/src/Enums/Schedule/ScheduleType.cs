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
    AfterUpdate,

    // Active and Inactive have no number in the code: they follow in order.
    Active,
    Inactive,

    // The native SCHEDULE_TYPE_* names that PragueTaskSchedule uses for the same types.
    SCHEDULE_TYPE_MINUTES = Minutely,
    SCHEDULE_TYPE_HOURS = Hourly,
    SCHEDULE_TYPE_PLANING = Daily,
    SCHEDULE_TYPE_WEEKDAYS = Weekly,
    SCHEDULE_TYPE_ONCE = ExactTime,
    SCHEDULE_TYPE_MONTH = Monthly,
    SCHEDULE_TYPE_AT_STARTUP = OnStartup,
    SCHEDULE_TYPE_AFTER_UPDATE = AfterUpdate
}
