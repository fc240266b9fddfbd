/*
 * Turns notifications whose identifier passes IsBasesNotification into view-models. The
 * construction itself is done by CreateBasesViewModel, which is passed in as the mapping step. The
 * factory keeps the container and the KdoUpdaterInfoProviderService it receives at construction,
 * and its NotificationSource override returns null.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    using System;

    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.Kis.UI.NotificationCenter.Service;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.Kis.UI.Services.Updater;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;

    /// <summary>
    /// Фабрика для создания view-моделей для уведомлений баз.
    /// </summary>
    public partial class BasesNotificationsFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Создаёт экземпляр фабрики.
        /// </summary>
        /// <param name="container"> Контейнер. </param>
        /// <param name="kdoUpdaterInfoProviderService"> Сервис, предоставляющий информацию об обновлении комплекта. </param>
        /// <param name="notificationActionProvider"> Провайдер команд для уведомлений. </param>
        public BasesNotificationsFactory(IUnityContainer container,
                                         KdoUpdaterInfoProviderService kdoUpdaterInfoProviderService,
                                         Lazy<NotificationActionProvider> notificationActionProvider)
            : base(notificationActionProvider)
        {
            // Both dependencies go through the null guard before they are stored in the readonly
            // fields, so they are checked once here rather than each time a view-model is built.
            _container = Guard.EnsureArgumentIsNotNull(container);
            _kdoUpdaterInfoProviderService = Guard.EnsureArgumentIsNotNull(kdoUpdaterInfoProviderService);
        }

        /// <inheritdoc />
        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            // A null notification is rejected before any identifier check runs.
            Guard.ArgumentIsNotNull(notification);

            // Wraps the notification in an option and keeps it only if its identifier is a bases
            // notification, then maps it through CreateBasesViewModel. For any other identifier
            // the result is an empty option and no view-model is created.
            return Option.Some(notification)
                .If(a => a.NotificationId.IsBasesNotification())
                .Lift(CreateBasesViewModel);
        }

        /// <inheritdoc />
        protected override NotificationCommandSource? NotificationSource => null;

        private readonly IUnityContainer _container;
        private readonly KdoUpdaterInfoProviderService _kdoUpdaterInfoProviderService;
    }
}
