/*
 * Builds problem view-models for compromised-account, phone and bank-card notifications, selecting
 * them with IsNotificationNotification on the identifier. Each accepted notification goes to
 * CreateViewModel. That method starts a NotificationBuilder over the container, the notification
 * and this factory, attaches the typed payload that fits the identifier, and builds the concrete
 * view-model type. Identifiers that pass the filter but have no case in the switch go to
 * TraceAndReturnDefault.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    using System;

    using NorveVia.Kis.UI.NotificationCenter.Service;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;

    using Platform.NativeInterop.Eka.Bl.NotificationCenter;

    /// <summary>
    /// Фабрика для создания view-моделей для уведомлений.
    /// </summary>
    public sealed class GeneralNotificationFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Создаёт экземпляр фабрики.
        /// </summary>
        /// <param name="container"> Контейнер. </param>
        /// <param name="notificationActionProvider"> Провайдер команд для уведомлений. </param>
        public GeneralNotificationFactory(Lazy<NotificationActionProvider> notificationActionProvider,
                                          IUnityContainer container)
            : base(notificationActionProvider)
        {
            // The container is kept so that each notification can get its own builder.
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        /// <inheritdoc />
        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            Guard.ArgumentIsNotNull(notification);

            // Identifiers outside the filter yield an empty option, and matching ones are mapped
            // through CreateViewModel.
            return Option.Some(notification)
                .If(IsGeneralNotification)
                .Lift(CreateViewModel);
        }

        private NotificationViewModel CreateViewModel(Notification notification)
        {
            // The builder is typed with ProblemNotificationViewModel, while each Build call names
            // the concrete subtype, so all six cases share one builder setup.
            var builder = new NotificationBuilder<ProblemNotificationViewModel>(_container, notification, this);

            // The payload type has to match the identifier. Account, phone and bank-card cases
            // read CompromisedAccountData, and the three Multiple cases read
            // MultipleCompromisedAccountsData. For example, CompromisedPhone reads
            // CompromisedAccountData and builds CompromisedPhoneNotificationViewModel.
            switch (notification.NotificationId)
            {
                case NotificationId.CompromisedAccount:
                    return builder
                        .With(notification.GetData<CompromisedAccountData>())
                        .Build<CompromisedAccountNotificationViewModel>();
                case NotificationId.CompromisedPhone:
                    return builder
                        .With(notification.GetData<CompromisedAccountData>())
                        .Build<CompromisedPhoneNotificationViewModel>();
                case NotificationId.CompromisedBankCard:
                    return builder
                        .With(notification.GetData<CompromisedAccountData>())
                        .Build<CompromisedBankCardNotificationViewModel>();
                case NotificationId.MultipleCompromisedAccounts:
                    return builder
                       .With(notification.GetData<MultipleCompromisedAccountsData>())
                       .Build<CompromisedMultipleAccountsNotificationViewModel>();
                case NotificationId.MultipleCompromisedPhones:
                    return builder
                       .With(notification.GetData<MultipleCompromisedAccountsData>())
                       .Build<CompromisedMultiplePhonesNotificationViewModel>();
                case NotificationId.MultipleCompromisedBankCards:
                    return builder
                       .With(notification.GetData<MultipleCompromisedAccountsData>())
                       .Build<CompromisedMultipleBankCardsNotificationViewModel>();
            }

            // This line is reached for any identifier that IsGeneralNotification accepts but the
            // switch does not list. The result then comes from TraceAndReturnDefault for that
            // identifier.
            return TraceAndReturnDefault(notification.NotificationId);
        }

        private static bool IsGeneralNotification(Notification notification)
        {
            // Acceptance depends only on IsNotificationNotification. An identifier added there
            // without a matching switch case is therefore sent down the default path.
            return notification.NotificationId.IsNotificationNotification();
        }

        private readonly IUnityContainer _container;
    }
}
