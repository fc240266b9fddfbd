namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor
{
    /// <summary>
    /// Severity levels. Severity level is shown to user (via Event Viewer or Notifier "before" or Notifier "after").
    /// </summary>
    public enum RuleSeverity : uint
    {
        /// <summary>
        /// Low security level.
        /// </summary>
        Low = 0,
        /// <summary>
        /// Medium security level.
        /// </summary>
        Medium = 1,
        /// <summary>
        /// High security level.
        /// </summary>
        High = 2
    }
}
