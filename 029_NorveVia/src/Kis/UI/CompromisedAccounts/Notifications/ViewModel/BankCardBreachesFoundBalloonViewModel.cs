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
    ///     Представляет модель представления для уведомления о найденной утечке данных об одной банковской карте,
    ///     зарегистрированной в Менеджере паролей на нескольких сайтах
    /// </summary>
    public sealed class BankCardBreachesFoundBalloonViewModel : BalloonViewModelBase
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
        ///     Инициализирует новый экземпляр класса <see cref="BankCardBreachesFoundBalloonViewModel" />
        /// </summary>
        /// <param name="notification">Уведомление об утечке данных о нескольких сайтах</param>
        /// <param name="viewNavigator">Навигатор представлений</param>
        /// <param name="inputConverter">Конвертер ввода</param>
        public BankCardBreachesFoundBalloonViewModel(UserAccountCompromisedOnMultipleSitesNotification notification, ViewNavigator viewNavigator, BankCardInputConverter inputConverter)
        {
            // The navigator is only captured by the command below, so it is checked here;
            // otherwise a null would surface only when the user clicks.
            Guard.ArgumentIsNotNull(viewNavigator);
            // The card number is taken once from the notification's login property and kept
            // unmasked; masking happens on each read of MaskedBankCardNumber, so the raw number is
            // what gets passed to the check screen.
            _bankCardNumber = Guard.EnsureArgumentIsNotNull(notification, NotificationParameter).Login.LoginProperty;
            // MaskedBankCardNumber calls the converter on every read, so a null converter must be
            // rejected here rather than failing later during binding.
            _inputConverter = Guard.EnsureArgumentIsNotNull(inputConverter);

            ShowCompromisedBankCardCheck = new DelegateCommand(() =>
            {
                // The close flag is set and announced before navigating, so the view can dismiss
                // the pop-up even if the check screen takes focus or navigation throws.
                IsCloseRequested = true;
                RaisePropertyChanged(nameof(IsCloseRequested));
                // The raw card number, not the masked one, goes to the check screen so it can look
                // up the actual card.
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
