/*
 * Extends the shared event-notification view model with two values: whether the running standalone
 * console is the KES edition, read once in the constructor, and the notification id viewed as a
 * KesNotifications value.
 */
using NorveVia.Kes.UI.Services.StandaloneUI;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Interface.Notifications
{
    public sealed class KesEventNotificationViewModel : EventNotificationViewModel
    {
        public KesEventNotificationViewModel(
            IEventNotificationsPresetApplier eventNotificationsPresetApplier,
            EventNotificationsPair notificationsPair,
            ProductType productType,
            IStandaloneConsole standaloneConsole)
            : base(eventNotificationsPresetApplier, notificationsPair, productType)
        {
            Guard.ArgumentIsNotNull(standaloneConsole);

            // Fixed at construction, because IsKesEdition is get-only and is not recomputed
            // afterwards.
            IsKesEdition = standaloneConsole.ProductEdition.IsKes();
        }

        /// <summary>
        /// Reinterprets the base NotificationId as a KesNotifications value by a plain cast.
        /// </summary>
        public KesNotifications KesNotificationId => (KesNotifications)NotificationId;

        public bool IsKesEdition { get; }
    }
}
