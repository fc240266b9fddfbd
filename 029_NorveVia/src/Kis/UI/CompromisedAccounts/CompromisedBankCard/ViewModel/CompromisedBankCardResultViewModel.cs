/*
 * Shows the result of one bank card check and lets the user turn the feature and regular checking
 * of that card on or off. The constructor takes a BankCardOverview from region parameters and
 * derives the masked number, the count and the starting flags from it. Commands call the storage
 * service and then set private flags, and every flag setter re-raises FooterMode. FooterMode picks
 * the footer variant in a fixed priority order. Activate subscribes to settings changes and
 * Deactivate unsubscribes, so the two calls must be paired. A debounced action on the UI thread
 * clears the "just enabled" state three seconds after it was set.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.CompromisedAccounts.CommonPremiumCheck;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    public sealed class CompromisedBankCardResultViewModel
        : BaseViewModel, INavigationAware, IActivationAware
    {
        /// <summary>
        /// Key for the BankCardOverview in the region parameters; BankCardResultViewModelFactory
        /// stores the overview under this same key.
        /// </summary>
        public const string BankCardOverviewParameter = "BankCardOverviewParameter";

        private const UserLoginType CheckType = UserLoginType.CreditCard;

        private bool _isRegularCheckJustEnabled;

        private bool _isRegularCheckEnabled;

        private bool _isStorageLimitExceeded;

        /// <summary>
        /// Built in the constructor; each Execute schedules IsRegularCheckJustEnabled to go back to
        /// false after _regularCheckJustEnabledDuration.
        /// </summary>
        private readonly IDeferredAction _regularCheckJustEnabledAction;

        private readonly CompromisedBankCardSettings _settings;

        private readonly BankCardOverview _bankCardOverview;

        private readonly string _bankCardNumber;

        private readonly ISettingsApplier _settingsApplier;

        private readonly ICompromisedBankCardStorageService _storageService;

        private readonly TimeSpan _regularCheckJustEnabledDuration = TimeSpan.FromSeconds(3);

        private readonly BackNavigationService _navigationService;
        
        private readonly ComponentTracer _tracer = ComponentTracer.Get("CompromisedBankCard");

        public CompromisedBankCardResultViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ICompromisedBankCardStorageService storageService,
            BackNavigationService navigationService,
            ViewNavigator viewNavigator,
            RegionContextParametersRetriever parameters,
            BankCardInputConverter inputConverter)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(inputConverter, nameof(inputConverter));
            _navigationService = Guard.EnsureArgumentIsNotNull(navigationService, nameof(navigationService));
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            _storageService = Guard.EnsureArgumentIsNotNull(storageService, nameof(storageService));
            // Construction depends on the region parameters holding an overview under
            // BankCardOverviewParameter, because every value below is read from it.
            _bankCardOverview = parameters.ExtractParameter<BankCardOverview>(BankCardOverviewParameter);
            _settings = settingsManager.CompromisedBankCardSettings;
            _settings.IsBulkApply = true;
            _bankCardNumber = _bankCardOverview.Login;
            Count = _bankCardOverview.TotalCount;
            // A check that found nothing, with TotalCount 0, gives Count 0 and IsEmpty true.
            IsEmpty = Count == 0;
            MaskNumber = inputConverter.Mask(_bankCardOverview.Login);
            // A card whose breach data is in the CommonPremium check group starts out with regular
            // checking on.
            _isRegularCheckEnabled = _bankCardOverview.BreachData.CheckGroup == UserAccountCheckGroup.CommonPremium;
            // Read once here; after this, only EnableRegularCheck changes the limit state.
            _isStorageLimitExceeded = storageService.IsRegularCheckLimitExceeded;
            // Both commands open another check's welcome page with the empty purchase scenario.
            ShowEmailCheckWelcomePageCommand = new DelegateCommand(() =>
                viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance, "", false));
            ShowPhoneCheckWelcomePageCommand = new DelegateCommand(() =>
                viewNavigator.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance));
            GoBackCommand = new DelegateCommand(GoBackAction);
            // The CanExecute predicates depend on IsRegularCheckEnabled and
            // IsRegularCheckJustEnabled, so both setters raise CanExecuteChanged on these two
            // commands.
            DisableRegularCheckCommand = new DelegateCommand(DisableRegularCheck, CanDisableRegularCheck);
            EnableRegularCheckFeatureCommand = new DelegateCommand(EnableRegularCheckFeatureHandler);
            EnableRegularCheckCommand = new DelegateCommand(EnableRegularCheck, CanEnableRegularCheck);

            // The callback writes through the property setter, so it clears the footer state and
            // re-enables the disable command.
            _regularCheckJustEnabledAction = DeferredActionFactory.CreateDebouncerOnUi(() =>
            {
                _tracer.TraceInformation("timer: set just enabled false");
                IsRegularCheckJustEnabled = false;
            }, _regularCheckJustEnabledDuration, DeferredActionOptions.None, System.Windows.Threading.DispatcherPriority.Normal);
        }
        /// <summary>
        /// While true, FooterMode shows the just-enabled footer and DisableRegularCheckCommand
        /// cannot run. Assigning the current value returns early, which avoids extra notifications
        /// and a second timer start.
        /// </summary>
        public bool IsRegularCheckJustEnabled
        {
            get => _isRegularCheckJustEnabled;

            set
            {
                if (value == _isRegularCheckJustEnabled)
                {
                    return;
                }

                _isRegularCheckJustEnabled = value;

                RaisePropertyChanged(nameof(FooterMode));

                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();

                // Only a change to true starts the timer. When the timer callback sets false, it
                // passes through this setter again without rescheduling.
                if (value)
                {
                    _tracer.TraceInformation("set just enabled timer");
                    _regularCheckJustEnabledAction.Execute();
                }
            }
        }

        public string MaskNumber { get; }

        public int Count { get; }

        public bool IsEmpty { get; }

        /// <summary>
        /// Earlier checks win. For example, with the feature on, not just enabled, the limit not
        /// exceeded and regular checking off, the result is RecentAuth. With the feature off, the
        /// result is RegularCheckDisabled whatever the other flags are.
        /// </summary>
        public CompromisedCheckResultFooterMode FooterMode
        {
            get
            {
                if (!EnableRegularCheckFeature)
                {
                    return CompromisedCheckResultFooterMode.RegularCheckDisabled;
                }

                if (IsRegularCheckJustEnabled)
                {
                    return CompromisedCheckResultFooterMode.RegularCheckJustEnabled;
                }

                if (IsStorageLimitExceeded)
                {
                    return CompromisedCheckResultFooterMode.LimitExceeded;
                }

                if (IsRegularCheckEnabled)
                {
                    return CompromisedCheckResultFooterMode.RegularCheck;
                }

                return CompromisedCheckResultFooterMode.RecentAuth;
            }
        }

        public ICommand ShowEmailCheckWelcomePageCommand { get; }

        public ICommand ShowPhoneCheckWelcomePageCommand { get; }

        public ICommand GoBackCommand { get; private set; }

        public DelegateCommand DisableRegularCheckCommand { get; }

        public DelegateCommand EnableRegularCheckFeatureCommand { get; }

        public DelegateCommand EnableRegularCheckCommand { get; }

        /// <summary>
        /// Marks this card's breaches as read on a long-running task. The returned task is neither
        /// kept nor awaited, so navigation does not wait for it.
        /// </summary>
        public void OnNavigatedTo(NavigationContext context)
        {
            Task.Factory.StartNew(() =>
                {
                    _tracer.TraceInformation("Call MarkAccountBreachDataRead");
                    return _storageService.MarkAccountBreachDataRead(_bankCardNumber, UserLoginType.CreditCard,
                        _bankCardOverview.Breaches);
                    },
                TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Prism reuses this instance for every navigation request to this view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
        }

        /// <summary>
        /// The handler is called once right after subscribing, so the footer reflects the current
        /// settings before any change event arrives.
        /// </summary>
        public void Activate()
        {
            _settings.Changed += OnSettingsChanged;
            OnSettingsChanged(null, EventArgs.Empty);
        }

        public void Deactivate()
        {
            _settings.Changed -= OnSettingsChanged;
        }

        /// <summary>
        /// Disabling is allowed only when regular checking is on and the three-second just-enabled
        /// window has ended.
        /// </summary>
        private bool CanDisableRegularCheck()
        {
            return IsRegularCheckEnabled && !IsRegularCheckJustEnabled;
        }

        /// <summary>
        /// The getter reads the settings object directly. The setter writes the value, applies it
        /// at once through the aggregate builder and refreshes the footer.
        /// </summary>
        private bool EnableRegularCheckFeature
        {
            get => _settings.Enabled;

            set
            {
                _settings.Enabled = value;
                _settingsApplier.MakeAggregateBuilder().AddSettings(_settings).Build().ApplySettings();
                RaisePropertyChanged(nameof(FooterMode));
            }
        }

        /// <summary>
        /// Turns on the feature first, then enables regular checking for this card unless it is
        /// already on.
        /// </summary>
        private void EnableRegularCheckFeatureHandler()
        {
            EnableRegularCheckFeature = true;

            if (CanEnableRegularCheck())
            {
                EnableRegularCheck();
            }
        }

        /// <summary>
        /// FooterMode is re-raised through InUiAsync, so the footer is re-read on the UI side.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(FooterMode));
            });
        }

        /// <summary>
        /// Setting the flag to false refreshes the footer and commands but does not start the
        /// just-enabled timer.
        /// </summary>
        private void DisableRegularCheck()
        {
            _storageService.UnsetRegularCheck(_bankCardNumber, UserLoginType.CreditCard);
            IsRegularCheckEnabled = false;
        }

        private bool CanEnableRegularCheck()
        {
            return !IsRegularCheckEnabled;
        }

        /// <summary>
        /// The storage service reports through limitExceeded. If the limit was hit, the card stays
        /// unregistered and the footer shows LimitExceeded. Otherwise the limit flag is cleared and
        /// enabling starts the three-second just-enabled state.
        /// </summary>
        private void EnableRegularCheck()
        {
            _storageService.SetRegularCheck(
                _bankCardNumber,
                UserLoginType.CreditCard,
                out var limitExceeded);

            if (limitExceeded)
            {
                IsStorageLimitExceeded = true;
                IsRegularCheckEnabled = false;
            }
            else
            {
                IsStorageLimitExceeded = false;
                IsRegularCheckEnabled = true;
            }
        }

        /// <summary>
        /// No equality check here: every assignment raises FooterMode.
        /// </summary>
        private bool IsStorageLimitExceeded
        {
            get => _isStorageLimitExceeded;
            set
            {
                _isStorageLimitExceeded = value;
                RaisePropertyChanged(nameof(FooterMode));
            }
        }

        /// <summary>
        /// Every assignment notifies, even one that repeats the current value. Assigning true
        /// always sets IsRegularCheckJustEnabled, which restarts the timer only when that flag was
        /// false.
        /// </summary>
        private bool IsRegularCheckEnabled
        {
            get => _isRegularCheckEnabled;

            set
            {
                _isRegularCheckEnabled = value;
                RaisePropertyChanged(nameof(FooterMode));

                if (value)
                {
                    IsRegularCheckJustEnabled = true;
                }

                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns to the previous view through BackNavigationService.
        /// </summary>
        private void GoBackAction()
        {
            _navigationService.GoBack();
        }
    }
}
