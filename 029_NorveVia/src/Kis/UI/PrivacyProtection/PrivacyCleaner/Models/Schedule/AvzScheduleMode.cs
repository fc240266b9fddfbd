/*
 * Schedule repetition: daily, weekly, monthly, or on weekdays or weekends only.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models.Schedule;

public enum AvzScheduleMode
{
    Daily,
    Weekly,
    Monthly,
    OnWeekDays,
    OnWeekEnds,
}
