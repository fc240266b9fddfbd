using System.Windows.Input;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    ///     Представляет модель представления для уведомления о найденной утечке данных об одной банковской карте
    /// </summary>
    public sealed class BankCardSingleBreachFoundBalloonViewModel : BalloonViewModelBase
    {
        /// <summary>
        ///     Название параметра для передачи уведомления
        /// </summary>
        public const string NotificationParameter = "notification";

        /// <summary>
        ///     Номер утёкшей карты
        /// </summary>
        private readonly string _bankCardNumber;

        /// <summary>
        ///     Конвертер ввода карты
        /// </summary>
        private readonly BankCardInputConverter _inputConverter;

        /// <summary>
        ///     Инициализирует новый экземпляр класса <see cref="BankCardSingleBreachFoundBalloonViewModel" />
        /// </summary>
        /// <param name="notification">Уведомление об утечке данных об одном сайте</param>
        /// <param name="viewNavigator">Навигатор представлений</param>
        /// <param name="inputConverter">Конвертер ввода</param>
        public BankCardSingleBreachFoundBalloonViewModel(UserAccountCompromisedOnOneSiteNotification notification, ViewNavigator viewNavigator, BankCardInputConverter inputConverter)
        {
            // The navigator is used only inside the command, so checking it now keeps a null from
            // showing up as a failure on click.
            Guard.ArgumentIsNotNull(viewNavigator);
            // Only the login property of the notification is kept; it holds the unmasked card
            // number that the check screen needs, while the view shows the masked form.
            _bankCardNumber = Guard.EnsureArgumentIsNotNull(notification, NotificationParameter).Login.LoginProperty;
            // The converter is used on every read of MaskedBankCardNumber, so a null is rejected
            // at construction instead of during binding.
            _inputConverter = Guard.EnsureArgumentIsNotNull(inputConverter);

            ShowCompromisedBankCardCheck = new DelegateCommand(() =>
            {
                // The flag is raised before navigation so the pop-up closes even when opening the
                // check screen fails or steals focus.
                IsCloseRequested = true;
                RaisePropertyChanged(nameof(IsCloseRequested));
                // The unmasked number is handed on so the check screen works with the real card.
                viewNavigator.ShowCompromisedBankCardCheck(_bankCardNumber, false);
            });
        }

        /// <summary>
        ///     Команда открытия проверки карт на утечки
        /// </summary>
        public ICommand ShowCompromisedBankCardCheck { get; }

        /// <summary>
        ///     Маскированный номер карты
        /// </summary>
        public string MaskedBankCardNumber => _inputConverter.Mask(_bankCardNumber);

        /// <summary>
        ///     Показывает, была ли нажата клавиша закрытия и окно уведомления должно быть закрыто.
        /// </summary>
        public bool IsCloseRequested { get; private set; }
    }
}
