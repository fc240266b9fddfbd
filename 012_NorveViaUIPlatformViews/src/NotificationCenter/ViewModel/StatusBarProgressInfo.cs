namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    /// <summary>
    /// Progress part of the status bar information: whether a scan shows progress, and how far it is.
    /// </summary>
    public sealed class StatusBarProgressInfo
    {
        public bool IsExecuting { get; set; }
        public double Progress { get; set; }

        public string GetLog() => $"IsExecuting: {IsExecuting}, Progress: {Progress}";
    }
}
