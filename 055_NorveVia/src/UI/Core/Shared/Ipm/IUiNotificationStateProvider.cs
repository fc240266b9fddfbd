/*
 * Returns the current notification UI state.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Core.Shared.Ipm
{
    public interface IUiNotificationStateProvider
    {
        NotificationUIState GetNotificationState();
    }
}
