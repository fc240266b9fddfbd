/*
 * Turns a ScheduleModel into ScheduleOptions built from its Mode and Type, and derives the model's
 * ScheduleType by passing those options through ToScheduleType.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Settings.ViewModel.Scanning.Schedule;

namespace NorveVia.Platform.UI.Extensions
{
    public static class ScheduleModelExtensions
    {
        public static ScheduleType ScheduleType(this ScheduleModel scheduleModel) => scheduleModel.ToOptions().ToScheduleType();

        public static ScheduleOptions ToOptions(this ScheduleModel scheduleModel) => new ScheduleOptions(scheduleModel.Mode, scheduleModel.Type);
    }
}
