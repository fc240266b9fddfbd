/*
 * Builds a promo view-model for notifications that carry the custom-notification identifier, using
 * the customized data inside the notification. The work is a chain of optional steps: an
 * identifier check, extraction of the customized data, a traced validation of the whole
 * notification by the injected validator, and construction with the notification's id, severity
 * and commands. If any step yields nothing, the result stays empty.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    using System;

    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Log;
    using NorveVia.Kis.UI.NotificationCenter.Service;

    /// <summary>
    /// Фабрика для создания view-моделей для кастомного типа уведомлений.
    /// </summary>
    public class CustomizedPromoNotificationsFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Создаёт экземпляр фабрики.
        /// </summary>
        /// <param name="notificationActionProvider"> Провайдер команд для уведомлений. </param>
        /// <param name="notificationsValidator"> Валидатор уведомлений. </param>
        public CustomizedPromoNotificationsFactory(Lazy<NotificationActionProvider> notificationActionProvider,
                                                   NotificationsValidator notificationsValidator)
            : base(notificationActionProvider)
        {
            // The validator is stored after the null guard because every matching notification is
            // checked by it.
            _validator = Guard.EnsureArgumentIsNotNull(notificationsValidator);
        }

        /// <inheritdoc />
        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            Guard.ArgumentIsNotNull(notification);

            // The result is an empty option in three cases: the identifier does not match,
            // TryGetCustomizedData yields nothing, or the validator rejects the notification. The
            // cast in the final step makes the lambda's result NotificationViewModel, which
            // matches the method's return type.
            return Option.Some(notification)
                .If(IsCustomizedNotification)
                .Chain(n => n.TryGetCustomizedData()
                    .If(data =>
                    {
                        // The received content is dumped to the trace before validation, so it is
                        // logged even for notifications that the validator then rejects.
                        _tracer.TraceInformation($"Ipm content to build custom notification received: {data.Dump()}");
                        // Validation runs on the whole notification rather than on the extracted
                        // data, although it sits inside the data step.
                        return _validator.IsNotificationValid(notification);
                    })
                    .Lift(data => (NotificationViewModel)new CustomizedPromoNotificationViewModel(data,
                                                                           notification.NotificationId,
                                                                           notification.Severity,
                                                                           CreateCommandsWithoutAssertOnNull(notification))));
        }

        /// <summary>
        /// Only the single identifier NotificationId.CustomNotification is accepted.
        /// </summary>
        private static bool IsCustomizedNotification(Notification notification)
        {
            return notification.NotificationId == NotificationId.CustomNotification;
        }

        private readonly NotificationsValidator _validator;
    }
}
