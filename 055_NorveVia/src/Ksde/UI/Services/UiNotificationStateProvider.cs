/*
 * Keeps a single notification state, created once, whose GuiId is the current process's session
 * id; every call returns that same instance.
 */
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Shared.Ipm;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class UiNotificationStateProvider : IUiNotificationStateProvider
    {
        private readonly NotificationUIState _notificationUiState = new NotificationUIState
        {
            GuiId = (ulong)Process.GetCurrentProcess().SessionId
        };

        public NotificationUIState GetNotificationState() => _notificationUiState;
    }
}
