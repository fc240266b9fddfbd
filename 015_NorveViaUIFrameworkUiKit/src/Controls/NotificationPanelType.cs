namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// How a notification panel presents its message. The members are those its callers name.
    /// </summary>
    public enum NotificationPanelType
    {
        Informational,
        Ok,
        Warning
    }
}
