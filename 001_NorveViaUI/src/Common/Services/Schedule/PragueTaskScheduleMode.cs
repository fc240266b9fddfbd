/*
 * Allow to set tasks schedule
 */

namespace NorveVia.UI.Common.Services.Schedule
{
    /// <summary>
    /// The values are explicit and probably match the scheduler's numbering, so a value must never
    /// be renumbered or reused.
    /// </summary>
    public enum PragueTaskScheduleMode
    {
        Automatically       = 0,
        OnceAtProductStartup= 1,
        Manually            = 2,
        Daily               = 3,
        Weekly              = 4,
        OnWeekdays          = 5,
        OnWeekends          = 6,
        Monthly             = 7,
        InTime              = 8,
        ByHour              = 9,
        ByMinute            = 10,
        ByDay               = 11,
        ByMonth             = 12,
        AfterUpdate         = 13,
        // Native modes the backup schedule reads (it folds them into Daily, OnWeekEnds and
        // Monthly); no file gives their values, so they take the next free ones.
        FromOptions         = 14,
        OnBoot              = 15,
        MonthlyCut          = 16,
        // Read by the privacy-cleaner schedule (folded into Monthly); next free value.
        MonthlyLastWeek     = 17
    }
}
