/*
 * Lists three notification overlay behaviours; DragWindow comes first, so it is the enum's zero
 * default.
 */
namespace NorveVia.UI.Framework.UiKit.Notifications
{
    public enum NotificationOverlayBehavior
    {
        DragWindow,
        CloseNotification,
        None
    }
}
