/*
 * Reports whether a notification command fully handled its notification; the default is false.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    public struct NotificationCommandResult
    {
        public bool IsFinallyProcessed { get; set; }
    }
}
