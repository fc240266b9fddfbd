/*
 * Adapts a typed PragueTaskSchedule to IScheduleSettings. It holds both objects, and each must be
 * non-null. It exposes the schedule unchanged. On Apply, it converts the schedule with
 * GetTaskSchedule and passes the result to the wrapped settings.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class CustomizedScheduleSettings<TPragueSchedule> : IPragueTaskScheduleSettings<TPragueSchedule> where TPragueSchedule : PragueTaskSchedule
    {
        private readonly IScheduleSettings _scheduleSettings;
        private readonly TPragueSchedule _pragueSchedule;

        public CustomizedScheduleSettings(IScheduleSettings scheduleSettings, TPragueSchedule customSchedule)
        {
            Guard.ArgumentIsNotNull(scheduleSettings, nameof(scheduleSettings));
            Guard.ArgumentIsNotNull(customSchedule, nameof(customSchedule));

            _scheduleSettings = scheduleSettings;
            _pragueSchedule = customSchedule;
        }

        public TPragueSchedule Schedule => _pragueSchedule;

        /// <summary>
        /// GetTaskSchedule is called anew on every Apply; no converted schedule is cached here.
        /// </summary>
        public void Apply() => Apply(_pragueSchedule.GetTaskSchedule());

        private void Apply(TaskSchedule schedule) => _scheduleSettings.Apply(schedule);
    }
}
