/*
 * Signals revoked notification tags and checks whether a given tag is revoked.
 */
using System;

namespace NorveVia.UI.Core.Shared.Ipm
{
    public interface IRevokedUiNotificationController
    {
        event Action<string> RevokeUiNotification;

        bool IsNotificationRevoked(string tag);
    }
}
