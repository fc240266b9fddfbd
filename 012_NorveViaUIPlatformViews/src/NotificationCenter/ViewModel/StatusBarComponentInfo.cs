namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    /// <summary>
    /// The aggregated protection component notification that the status bar shows.
    /// </summary>
    public sealed class StatusBarComponentInfo
    {
        public ProtectionComponentId? ComponentId { get; set; }
        public NotificationId NotificationId { get; set; }
        public NotificationSeverity Severity { get; set; }
        public ActionId? Action { get; set; }
        public EkaStruct NotificationData { get; set; }

        public string GetLog() =>
            $"ComponentId: {ComponentId}, NotificationId: {NotificationId}, Severity: {Severity}, Action: {Action}, HasData: {NotificationData != null}";
    }
}
