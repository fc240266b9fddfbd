/*
 * Selects whether a time is local (0) or UTC (1).
 */
namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    public enum SystemtimeType : uint
    {
        LocalTime,
        UtcTime,
    }
}
