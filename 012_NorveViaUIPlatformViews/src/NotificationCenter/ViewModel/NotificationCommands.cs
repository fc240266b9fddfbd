namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    /// <summary>
    /// The commands a notification row offers. Groups and the summary row offer none: they share
    /// <see cref="Empty"/>.
    /// </summary>
    public sealed class NotificationCommands
    {
        public static readonly NotificationCommands Empty = new NotificationCommands();
    }
}
