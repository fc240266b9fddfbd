namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    /// <summary>
    /// Counts of the error and warning notifications that the status bar summarises.
    /// </summary>
    public sealed class StatusBarSummaryInfo
    {
        public int IssuesCount { get; set; }
        public int WarningsCount { get; set; }

        /// <summary>
        /// True while there is neither an issue nor a warning to show.
        /// </summary>
        public bool IsEmpty => IssuesCount == 0 && WarningsCount == 0;

        public string GetLog() => $"IssuesCount: {IssuesCount}, WarningsCount: {WarningsCount}";
    }
}
