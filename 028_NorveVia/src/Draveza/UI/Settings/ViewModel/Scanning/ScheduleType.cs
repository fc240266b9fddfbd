namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Explicit numbers fix each schedule kind; Automatically is zero, the default value.
    /// </summary>
    public enum ScheduleType
    {
        Automatically = 0,
        Manually = 1,
        ByMinute = 2,
        ByHour = 3,
        ByDay = 4,
        Weekly = 5,
        ByMonth = 6,
        InTime = 7,
        OnStartup = 8,
        AfterUpdate = 9,
        // Named by the schedule page's option lists; no file gives their values: the next free ones.
        AfterInactivityTimeout = 10,
        AfterTargetAppExit = 11,
        // Named by the update schedule page, which leaves them out of its list; no file gives their
        // values: the next free ones.
        Periodical = 12,
        Continuous = 13
    }
}
