namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    /// <summary>
    /// Progress part of the status bar information; the callers hold it but read no member of it yet.
    /// </summary>
    public sealed class StatusBarProgressInfo
    {
    }
}
