namespace NorveVia.Platform.NativeInterop.Enums.Protection;

/// <summary>
/// Each value is a duration in seconds: OneMinute is 60, FiveHours 5 × 3600 = 18000.
/// </summary>
public enum ProtectionPauseTime
{
    OneMinute       = 60,
    ThreeMinutes    = 180,
    FiveMinutes     = 300,
    FifteenMinutes  = 900,
    ThirtyMinutes   = 1800,
    OneHour         = 3600,
    ThreeHours      = 10800,
    FiveHours       = 18000,
}
