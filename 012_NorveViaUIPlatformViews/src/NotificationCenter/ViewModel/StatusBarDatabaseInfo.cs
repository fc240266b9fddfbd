namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    /// <summary>
    /// The aggregated anti-virus database notification that the status bar shows.
    /// </summary>
    public sealed class StatusBarDatabaseInfo
    {
        public NotificationId NotificationId { get; set; }
        public NotificationSeverity Severity { get; set; }
        public ActionId? Action { get; set; }

        public string GetLog() => $"NotificationId: {NotificationId}, Severity: {Severity}, Action: {Action}";
    }
}
