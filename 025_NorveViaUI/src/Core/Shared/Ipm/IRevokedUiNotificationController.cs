using System;

namespace NorveVia.UI.Core.Shared.Ipm;

/// <summary>
/// Tracks notifications withdrawn after delivery, identified by their uiTag.
/// </summary>
public interface IRevokedUiNotificationController
{
    // uiTag
    event Action<string> RevokeUiNotification;

    /// <summary>
    /// Проверяет есть ли в RevokedUINotificationsWrapper отозванное через интерфейс universalAPI уведомление
    /// </summary>
    /// <param name="tag">uiTag of notification</param>
    bool IsNotificationRevoked(string tag);
}
