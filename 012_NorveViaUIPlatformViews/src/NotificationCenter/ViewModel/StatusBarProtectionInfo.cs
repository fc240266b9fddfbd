namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    /// <summary>
    /// The aggregated protection status that the status bar shows; CustomStatus replaces the
    /// standard text when ShouldOverrideStatus is set.
    /// </summary>
    public sealed class StatusBarProtectionInfo
    {
        public AggregatedStatus Status { get; set; }
        public NotificationSeverity Severity { get; set; }
        public bool ShouldOverrideStatus { get; set; }
        public string CustomStatus { get; set; }
        public string ContentId { get; set; }

        public string GetLog() =>
            $"Status: {Status}, Severity: {Severity}, ShouldOverrideStatus: {ShouldOverrideStatus}, CustomStatus: {CustomStatus}, ContentId: {ContentId}";
    }
}
