/*
 * Adapts the Windows ToastNotifier to IToastNotifier for one app id. If creating the notifier
 * throws, the error is logged and the field stays null, which turns Show and Hide into silent
 * no-ops. Both methods unwrap the argument through a guard that expects a
 * ToastNotificationWrapper, then pass on its Windows toast.
 */
using System;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    internal sealed class CoreToastNotifier : IToastNotifier
    {
        private readonly global::Windows.UI.Notifications.ToastNotifier _toastNotifier;

        public CoreToastNotifier(string appId)
        {
            Guard.ArgumentIsNotNull(appId, null, nameof(appId));

            try
            {
                this._toastNotifier = global::Windows.UI.Notifications.ToastNotificationManager.CreateToastNotifier(appId);
            }
            catch (Exception e)
            {
                ToastTracer.TraceError($"Cannot create toast notifier for '{appId}': {e.Message}. Using no-op notifier.");
                this._toastNotifier = null;
            }
        }

        public void Hide(IToastNotification toastNotification)
        {
            // The ?. operator skips the whole call, including Convert, when no notifier exists.
            _toastNotifier?.Hide(Convert(toastNotification));
        }

        public void Show(IToastNotification toastNotification)
        {
            _toastNotifier?.Show(Convert(toastNotification));
        }

        private global::Windows.UI.Notifications.ToastNotification Convert(IToastNotification toastNotification)
        {
            var toast = Guard.EnsureIsInstanceOfType<ToastNotificationWrapper>(toastNotification, null, nameof(toastNotification));

            return toast.Toast;
        }
    }
}
