/*
 * Lists the schedule choices a backup task offers. BackupTaskSchedule maps each one to a
 * PragueTaskScheduleMode.
 */
namespace NorveVia.Kis.UI.Backup.Models.Schedule
{
    public enum BackupScheduleMode
    {
        Manually,
        Daily,
        Weekly,
        Monthly,
        OnWeekDays,
        OnWeekEnds
    }
}
