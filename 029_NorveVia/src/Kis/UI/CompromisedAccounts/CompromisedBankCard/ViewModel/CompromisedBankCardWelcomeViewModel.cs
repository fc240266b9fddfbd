/*
 * Backs the entry page where the user types a card number and starts a check. The BankCardNumber
 * setter stores the converter-formatted text and re-raises the dependent properties and the
 * command's CanExecute. The check runs only for a non-empty number that is not shorter than the
 * converter's MinLength. When the card list is empty, the check goes through the disclaimer
 * request instead of starting directly. Activate creates a fresh list view model and subscribes to
 * two settings events, and Deactivate removes both subscriptions.
 */
using System;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    public sealed class CompromisedBankCardWelcomeViewModel : BaseViewModel, IActivationAware
    {
        private string _bankCardNumber;

        private CompromisedBankCardListViewModel _compromisedBankCardListViewModel;

        private readonly CompromisedBankCardSettings _settings;

        private readonly ISettingsApplier _settingsApplier;

        private readonly BankCardInputConverter _inputHelper;

        private readonly Func<CompromisedBankCardListViewModel> _bankCardListViewModelFactory;

        private readonly ViewNavigator _viewNavigator;
        
        /// <summary>
        /// CheckBankCardNumber raises this request with a callback that starts the check when the
        /// card list is empty.
        /// </summary>
        public ConfirmationRequest DisclaimerDialogConfirmationRequest { get; } =
            new ConfirmationRequest();

        public CompromisedBankCardWelcomeViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ViewNavigator viewNavigator,
            BankCardInputConverter inputHelper,
            Func<CompromisedBankCardListViewModel> bankCardListViewModelFactory)
        {
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            _inputHelper = Guard.EnsureArgumentIsNotNull(inputHelper, nameof(inputHelper));
            _bankCardListViewModelFactory = Guard.EnsureArgumentIsNotNull(bankCardListViewModelFactory, nameof(bankCardListViewModelFactory));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _settings = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).CompromisedBankCardSettings;
            _settings.IsBulkApply = true;
            CheckBankCardCommand = new DelegateCommand<string>(CheckBankCardNumber, CanCheckBankCardNumber);
        }

        public DelegateCommand<string> CheckBankCardCommand { get; }

        /// <summary>
        /// The setter applies the setting immediately but raises no notification itself; the
        /// refresh comes back through OnSettingsChanged.
        /// </summary>
        public bool AutoBankCardCheckEnabled
        {
            get => _settings.Enabled;
            set
            {
                _settings.Enabled = value;
                _settingsApplier.MakeAggregateBuilder().AddSettings(_settings).Build().ApplySettings();
            }
        }

        public string BankCardNumber
        {
            get => _bankCardNumber;
            set
            {
                // The raw input is compared with the stored formatted text, so the setter returns
                // early only when the input already equals the formatted form.
                if (value == _bankCardNumber)
                {
                    return;
                }

                // The formatted text is stored, so the getter and the bound field show the
                // converter's formatting.
                _bankCardNumber = _inputHelper.Format(value);
                RaisePropertyChanged(nameof(BankCardNumber));
                RaisePropertyChanged(nameof(IsBankCardShort));
                RaisePropertyChanged(nameof(HasCardNumber));
                CheckBankCardCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsBankCardShort
        {
            get => CheckIsBankCardNumberShort(BankCardNumber);
        }

        public bool HasCardNumber
        {
            get => !string.IsNullOrEmpty(_bankCardNumber);
        }

        public CompromisedBankCardListViewModel CompromisedBankCardListViewModel
        {
            get => _compromisedBankCardListViewModel;
            private set => SetProperty(ref _compromisedBankCardListViewModel, value);
        }

        public void Activate()
        {
            // Refreshes once before subscribing so the bound value matches the current settings.
            OnSettingsChanged(null, EventArgs.Empty);
            _settings.Changed += OnSettingsChanged;
            _settings.HasChangesChanged += OnSettingsChanged;
            // Each activation replaces the list view model with a new one from the factory.
            CompromisedBankCardListViewModel = _bankCardListViewModelFactory.Invoke();
            RaisePropertyChanged(nameof(CompromisedBankCardListViewModel));
        }

        public void Deactivate()
        {
            _settings.Changed -= OnSettingsChanged;
            _settings.HasChangesChanged -= OnSettingsChanged;
        }
        
        private void CheckBankCardNumber(string number)
        {
            // With at least one card already listed, the check starts directly and no disclaimer
            // is shown.
            if (CompromisedBankCardListViewModel.BankCardOverviews.Count > 0)
            {
                CheckBankCardCore(number);
            }
            else
            {
                DisclaimerDialogConfirmationRequest.Raise(() => { CheckBankCardCore(number); });
            }
        }

        private void CheckBankCardCore(string number)
        {
            _viewNavigator.ShowCompromisedBankCardCheck(number, AutoBankCardCheckEnabled);
        }

        /// <summary>
        /// A null or empty number, or one shorter than MinLength while a number is stored, disables
        /// the command.
        /// </summary>
        private bool CanCheckBankCardNumber(string number)
        {
            return !string.IsNullOrEmpty(number) && !CheckIsBankCardNumberShort(number);
        }
        
        private void OnSettingsChanged(object sender, EventArgs args)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(AutoBankCardCheckEnabled));
            });
        }

        /// <summary>
        /// HasCardNumber looks at the stored field, not the argument, so when nothing is stored
        /// this returns false for any argument.
        /// </summary>
        private bool CheckIsBankCardNumberShort(string number)
        {
            return HasCardNumber &&
                   number.Length < _inputHelper.MinLength;
        }
    }
}
