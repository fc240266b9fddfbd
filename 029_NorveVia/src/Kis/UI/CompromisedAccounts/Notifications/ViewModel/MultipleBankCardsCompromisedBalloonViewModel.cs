using System.Windows.Input;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    ///     Представляет модель представления для уведомления об утечке данных о нескольких банковских картах
    /// </summary>
    public sealed class MultipleBankCardsCompromisedBalloonViewModel : BalloonViewModelBase
    {
        /// <summary>
        ///     Название параметра для передачи уведомления
        /// </summary>
        public const string NotificationParameter = "notification";

        /// <summary>
        ///     Инициализирует новый экземпляр класса <see cref="MultipleBankCardsCompromisedBalloonViewModel" />
        /// </summary>
        /// <param name="notification">Уведомление об утечке данных о нескольких логинах</param>
        /// <param name="viewNavigator">Навигатор представлений</param>
        public MultipleBankCardsCompromisedBalloonViewModel(MultipleUserAccountsCompromisedNotification notification, ViewNavigator viewNavigator)
        {
            // The notification is checked but not stored: this pop-up shows no card details, so
            // nothing from it is read later.
            Guard.ArgumentIsNotNull(notification, NotificationParameter);
            Guard.ArgumentIsNotNull(viewNavigator);

            // Clicking opens the card-entry screen rather than a per-card check, because several
            // cards are involved and none is singled out.
            ShowCompromisedBankCardWelcomeCommand = new DelegateCommand(() =>
            {
                // The close flag is set and announced before navigating, so the view can dismiss
                // the pop-up whatever the navigation does.
                IsCloseRequested = true;
                RaisePropertyChanged(nameof(IsCloseRequested));
                // An empty purchase scenario is passed because this entry point starts no purchase
                // flow.
                viewNavigator.ShowCompromisedBankCardWelcome(EmptyPurchaseScenario.Instance);
            });
        }

        /// <summary>
        ///     Команда открытия экрана с запросом сведений о карте
        /// </summary>
        public ICommand ShowCompromisedBankCardWelcomeCommand { get; }

        /// <summary>
        ///     Показывает, была ли нажата клавиша закрытия и окно уведомления должно быть закрыто.
        /// </summary>
        public bool IsCloseRequested { get; private set; }
    }
}
