namespace NorveVia.UI.Framework.UiKit.Notifications
{
    /// <summary>
    /// How a notification is shown over its layer: modal, modal and above everything, or as an overlay that
    /// covers the layer without being modal.
    /// </summary>
    public enum NotificationDisplayMode
    {
        Modal,
        ModalTopmost,
        FullOverlay
    }
}
