using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    /// <summary>
    /// Asks the user to confirm showing the notifications they hid again; on confirmation all hidden
    /// notifications are reset, as the toast's reset action does.
    /// </summary>
    public sealed class ResetHiddenNotificationsRequest : ConfirmationObject
    {
        public ResetHiddenNotificationsRequest(Func<INotificationSettingsProvider> notificationSettings)
            : base(() => Guard.EnsureArgumentIsNotNull(notificationSettings, nameof(notificationSettings))().ResetAllHidden())
        {
        }
    }
}
