/*
 * Holds one InteractionRequest, created with the object, through which a blocked-settings
 * notification can be raised.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.MainWindow.Services;

public sealed class SettingsBlockedNotificationRequest
{
    public SettingsBlockedNotificationRequest()
    {
        Request = new InteractionRequest();
    }

    /// <summary>
    /// The setter is private and assigned only in the constructor, so the same request instance
    /// lives as long as this object.
    /// </summary>
    public InteractionRequest Request { get; private set; }
}
