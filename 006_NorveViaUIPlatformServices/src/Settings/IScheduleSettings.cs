/*
 * Gets the current and original task schedules and applies a new one.
 */
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IScheduleSettings
{
    TaskSchedule GetSchedule();
    TaskSchedule GetOriginalSchedule();
    void Apply(TaskSchedule schedule);
}

} // NorveVia.UI.Platform.Services.Settings
