/*
 * Exposes a typed task schedule, constrained to PragueTaskSchedule subclasses, and an Apply that
 * commits it.
 */
using NorveVia.UI.Common.Services.Schedule;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IPragueTaskScheduleSettings<TPragueSchedule> where TPragueSchedule : PragueTaskSchedule
{
    TPragueSchedule Schedule { get; }

    void Apply();
}

} // NorveVia.UI.Platform.Services.Settings
