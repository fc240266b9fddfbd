using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Отображает результаты проверки учетной записи на утечки данных.
    /// </summary>
    [UiEventStatistics]
    public class CompromisedAccountsCheckResultViewModel : BaseViewModel, IRegionMemberHistoryLifetime, INavigationAware, IActivationAware, IUiEventModifierForShown
    {
        /// <summary>
        /// Ключ в наборе параметров регионного контекста, по которому располагается объект с информацией о результатах проверки учетной записи.
        /// </summary>
        public const string OverviewParameter = "OverviewParameter";

        /// <summary>
        /// Сервис статистики.
        /// </summary>
        protected readonly CompromisedAccountsStatisticsSink _statisticsSink;

        /// <summary>
        /// Read once from the region parameters in the constructor. It is the source for Login,
        /// TotalCount, the breach lists and whether regular check starts as enabled.
        /// </summary>
        private readonly AccountOverview _overview;
        private readonly ICompromisedEmailStorageService _storageService;
        private readonly CompromisedAccountsSettings _settings;
        private readonly ISettingsApplier _settingsApplier;
        private readonly IDeferredAction _regularCheckJustEnabledAction;
        private readonly TimeSpan _regularCheckJustEnabledDuration = TimeSpan.FromSeconds(3);
        private readonly BackNavigationService _navigationService;

        private bool _isRegularCheckEnabled;
        private bool _isRegularCheckJustEnabled;
        private bool _isStorageLimitExceeded;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="CompromisedAccountsCheckResultViewModel"/>.
        /// </summary>
        /// <param name="featuresProvider">Поставщик фич.</param>
        /// <param name="productUrlProvider">репозиторий ссылок на продукт</param>
        /// <param name="settingsManager">Менеджер настроек продукта.</param>
        /// <param name="settingsApplier">Aggregated settings applier.</param>
        /// <param name="storageService">Сервис работы с хранилищем утечек.</param>
        /// <param name="statisticsSink">Сервис статистики для секций функции.</param>
        /// <param name="checkerService">Сервис проверки учетных записей.</param>
        /// <param name="breachFactory">Фабрика Breach.</param>
        /// <param name="parameters">Поставщик регионных контекстных параметров.</param>
        /// <param name="productType">present product type</param>
        /// <param name="navigationService">Навигационный сервис.</param>
        /// <param name="createZalsalioPromoNotification">Фабричный метод для создания промо-уведомления о ZALSALIO.</param>
        public CompromisedAccountsCheckResultViewModel(
            IProductFeaturesProvider featuresProvider,
            ProductUrlProvider productUrlProvider,
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ICompromisedEmailStorageService storageService,
            CompromisedAccountsStatisticsSink statisticsSink,
            IUserAccountsCompromiseChecker2 checkerService,
            AccountBreachFactory breachFactory,
            RegionContextParametersRetriever parameters,
            ProductType productType,
            BackNavigationService navigationService,
            Func<ZalsalioPromoNotificationViewModel> createZalsalioPromoNotification)
        {
            featuresProvider.ArgumentIsNotNull();
            productUrlProvider.ArgumentIsNotNull();
            settingsManager.ArgumentIsNotNull();
            checkerService.ArgumentIsNotNull();
            breachFactory.ArgumentIsNotNull();
            parameters.ArgumentIsNotNull();
            createZalsalioPromoNotification.ArgumentIsNotNull();

            Breaches = new();
            _overview = (AccountOverview)((Dictionary<string, object>)parameters(null))[OverviewParameter];
            _storageService = storageService.EnsureArgumentIsNotNull();
            _statisticsSink = statisticsSink.EnsureArgumentIsNotNull();
            ProductType = productType;
            _navigationService = navigationService.EnsureArgumentIsNotNull();
            // The promo exists only for the Cloud product when at least one leak was found.
            // Otherwise it is null, and ZalsalioPromoNotificationStatus reports Ignored.
            ZalsalioPromoNotification = IsEmpty || productType != ProductType.Cloud
                ? null
                : createZalsalioPromoNotification();

            var isComponentUnavailable = !featuresProvider.GetFeatureById(FeatureId.Aitask_CompromisedAccountCheck).IsAvailableAndNotBlocked();
            _settings = isComponentUnavailable ? null : settingsManager.CompromisedAccountsSettings;
            if (_settings != null)
            {
                _settings.IsBulkApply = true;
            }

            _settingsApplier = settingsApplier.EnsureArgumentIsNotNull();

            // Both lists are built here on the constructing thread. Only adding them to the bound
            // collection is moved to the dispatcher.
            List<Breach> newBreaches = breachFactory.CreateNew(_overview).ToList();
            List<Breach> oldBreaches = breachFactory.CreateOld(_overview).ToList();
            // Breaches is bound to the view, so items are added on the UI thread at Background
            // priority. Old breaches go in only after all new ones, so new leaks always come first
            // in the list.
            InUiAsync(() => newBreaches.ForEach(b => Breaches.Add(b)), DispatcherPriority.Background)
                .ContinueOnUi(
                    () => oldBreaches.ForEach(b => Breaches.Add(b)),
                    DispatcherPriority.Background);

            _isStorageLimitExceeded = storageService.IsRegularCheckLimitExceeded;
            var regularCheckAccountOverview = _overview as RegularCheckAccountOverview;
            IsMyDaldario = regularCheckAccountOverview?.IsMyDaldario ?? false;

            DisableRegularCheckCommand = new DelegateCommand(DisableRegularCheck, CanDisableRegularCheck);
            EnableRegularCheckCommand = new DelegateCommand(() => EnableRegularCheck(true), CanEnableRegularCheck);
            EnableRegularCheckNoStatCommand = new DelegateCommand(() => EnableRegularCheck(false), CanEnableRegularCheck);
            EnableComponentCommand = new DelegateCommand(EnableComponent);
            LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.CompromisedAccountsLearnMoreLink));
            // This is a debouncer: the flag is cleared 3 seconds after the last Execute. Because
            // the IsRegularCheckJustEnabled setter returns early when the flag is already true,
            // repeated enables inside the window do not restart it.
            _regularCheckJustEnabledAction = DeferredActionFactory.CreateDebouncerOnUi(
                () =>
                {
                    Tracer.TraceInformation("timer: set just enabled false");
                    IsRegularCheckJustEnabled = false;
                },
                _regularCheckJustEnabledDuration);

            GoBackCommand = new DelegateCommand(GoBackAction);
            // The initial state is set through the field, not the property. This skips the "just
            // enabled" banner and the 3-second timer for an account that was already under regular
            // check.
            _isRegularCheckEnabled = regularCheckAccountOverview != null;

            var login = new Login
            {
                LoginProperty = _overview.Login,
                LoginType = UserLoginType.Email
            };
            IsReliable = checkerService.IsReliablyIdentifyingAccountName(login);
        }

        /// <summary>
        /// command navigate go back
        /// </summary>
        public ICommand GoBackCommand { get; private set; }

        /// <inheritdoc />
        public bool ShouldKeepInHistory => true;

        /// <summary>Full functionality mode</summary>
        /// <value>
        /// The full functionality.
        /// </value>
        public virtual bool IsFullFunctionality => ProductType != ProductType.DaldarioFreeAntiVirus;

        /// <summary>Простая или расширенная функциональность модуля проверки, или
        /// пользователь обладает аккаунтом MyDaldario</summary>
        /// <returns><c>true</c> если Простая или расширенная функциональность модуля проверки, или пользователь обладает аккаунтом MyDaldario</returns>
        public bool IsFullFunctionalityOrMyDaldarioAccount => IsFullFunctionality || IsMyDaldario;

        /// <summary>
        /// Возвращает признак, показывающий необходимо ли отображать подвал на экране.
        /// </summary>
        public virtual bool ShouldShowFooter => ProductType != ProductType.Connect;

        /// <inheritdoc />
        public virtual void OnNavigatedTo(NavigationContext context)
        {
            // Runs on a dedicated long-running task, so the storage call does not block
            // navigation. The returned task is not awaited, and the view does not wait for the
            // read mark.
            Task.Factory.StartNew(
                () =>
                {
                    Tracer.TraceInformation("Call MarkAccountBreachDataRead");
                    return _storageService.MarkAccountBreachDataRead(_overview.Login, UserLoginType.Email, _overview.Breaches);
                },
                TaskCreationOptions.LongRunning);
        }

        /// <inheritdoc />
        public virtual bool IsNavigationTarget(NavigationContext context) => true;

        /// <inheritdoc />
        public virtual void OnNavigatedFrom(NavigationContext context)
        {
        }

        /// <summary>Команда «Отключить регулярную проверку»</summary>
        public DelegateCommand DisableRegularCheckCommand { get; }

        /// <summary>Команда «Включить регулярную проверку»</summary>
        public DelegateCommand EnableRegularCheckCommand { get; }

        /// <summary>Команда «Включить регулярную проверку» без отправки события в статистику «Нажатие кнопки на экране результатов проверки»</summary>
        public DelegateCommand EnableRegularCheckNoStatCommand { get; }

        /// <summary>Команда 'Подробнее' открытия страницы справки.</summary>
        public DelegateCommand LearnMoreCommand { get; }

        /// <summary>
        /// Включить компонент проверки учетных записей.
        /// </summary>
        public DelegateCommand EnableComponentCommand { get; }

        /// <summary>
        /// Обнаруженные утечки.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Breach> Breaches { get; }

        /// <summary>
        /// Режим отображения подвала на экране.
        /// </summary>
        public virtual CompromisedAccountsCheckResultFooterMode FooterMode
        {
            get
            {
                // Checks run in priority order, and the first match wins. A null _settings counts
                // as disabled, so ComponentDisabled then hides every other footer state.
                if (!(_settings?.Enabled ?? false))
                {
                    return CompromisedAccountsCheckResultFooterMode.ComponentDisabled;
                }

                // The 3-second "just enabled" banner takes precedence over the limit, MyDaldario
                // and steady regular-check states.
                if (IsRegularCheckJustEnabled)
                {
                    return CompromisedAccountsCheckResultFooterMode.RegularCheckJustEnabled;
                }

                if (IsStorageLimitExceeded)
                {
                    return CompromisedAccountsCheckResultFooterMode.LimitExceeded;
                }

                if (IsMyDaldario)
                {
                    return CompromisedAccountsCheckResultFooterMode.MyDaldario;
                }

                return IsRegularCheckEnabled ? CompromisedAccountsCheckResultFooterMode.RegularCheck : CompromisedAccountsCheckResultFooterMode.RecentAuth;
            }
        }

        /// <summary>
        /// Возвращает или задает признак, показывающий была ли только что вкл. «Регулярная проверка».
        /// </summary>
        public bool IsRegularCheckJustEnabled
        {
            get => _isRegularCheckJustEnabled;

            set
            {
                // Setting the same value does nothing. This means setting true while already true
                // neither re-raises notifications nor restarts the timer.
                if (value == _isRegularCheckJustEnabled)
                {
                    return;
                }

                _isRegularCheckJustEnabled = value;
                RaisePropertyChanged(nameof(FooterMode));
                // CanDisableRegularCheck depends on this flag, so the commands are re-evaluated on
                // every change.
                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckNoStatCommand.RaiseCanExecuteChanged();

                if (value)
                {
                    Tracer.TraceInformation("set just enabled timer");
                    _regularCheckJustEnabledAction.Execute();
                }
            }
        }

        private bool IsRegularCheckEnabled
        {
            get => _isRegularCheckEnabled;

            set
            {
                // There is no equality check. Every assignment of true starts the "just enabled"
                // window, even if the check was already on.
                _isRegularCheckEnabled = value;
                RaisePropertyChanged(nameof(FooterMode));

                if (value)
                {
                    IsRegularCheckJustEnabled = true;
                }

                // These are raised after IsRegularCheckJustEnabled is updated, so the commands see
                // both flags in their final state.
                DisableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckCommand.RaiseCanExecuteChanged();
                EnableRegularCheckNoStatCommand.RaiseCanExecuteChanged();
            }
        }

        private bool IsStorageLimitExceeded
        {
            get => _isStorageLimitExceeded;

            set
            {
                _isStorageLimitExceeded = value;
                RaisePropertyChanged(nameof(FooterMode));
            }
        }

        private bool IsMyDaldario { get; }

        /// <summary>
        /// Адрес электронной почты проверенной учетной записи.
        /// </summary>
        public string BreachAccount => _overview.Login;

        /// <summary>
        /// Количество кейсов
        /// </summary>
        public int Count => _overview.TotalCount;

        /// <summary>
        /// Признак отсутствия кейсов утечек
        /// </summary>
        public bool IsEmpty => Count == 0;

        /// <summary>
        /// Признак того что идентификатор аккаунта считан надежно
        /// </summary>
        public bool IsReliable { get; }

        /// <summary>Получает promo-уведомление о DaldarioPasswordManager.</summary>
        /// <value>Promo-уведомление о DaldarioPasswordManager.</value>
        public ZalsalioPromoNotificationViewModel ZalsalioPromoNotification { get; }

        /// <summary>Получает статус promo-уведомления о DaldarioPasswordManager.</summary>
        /// <value>Статус promo-уведомления о DaldarioPasswordManager.</value>
        public ZalsalioPromoStatus ZalsalioPromoNotificationStatus => ZalsalioPromoNotification?.Status ?? ZalsalioPromoStatus.Ignored;

        /// <inheritdoc cref="IActivationAware.Activate" />
        public void Activate()
        {
            if (_settings != null)
            {
                _settings.Changed += OnSettingsChanged;
            }

            // Subscribes first and then activates. After that it pushes the current status once,
            // because a status set before subscription would otherwise never reach the binding.
            if (ZalsalioPromoNotification is { } zalsalioPromoNotification)
            {
                ZalsalioPromoNotification.PropertyChanged += OnZalsalioPromoNotificationChanged;
                zalsalioPromoNotification.Activate();
                OnZalsalioPromoNotificationChanged();
            }

            // Refreshes FooterMode on every activation, because settings may have changed while
            // the view was inactive and unsubscribed.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        /// <inheritdoc cref="IActivationAware.Deactivate" />
        public void Deactivate()
        {
            if (_settings != null)
            {
                _settings.Changed -= OnSettingsChanged;
            }

            // Mirrors Activate: it unsubscribes from both sources so that an inactive view is not
            // notified.
            if (ZalsalioPromoNotification is { } zalsalioPromoNotification)
            {
                ZalsalioPromoNotification.PropertyChanged -= OnZalsalioPromoNotificationChanged;
                zalsalioPromoNotification.Deactivate();
            }
        }

        /// <summary>
        /// Tags the "shown" statistics event with whether any leak was found (TotalCount of zero
        /// means NoLeaks).
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder.SetData(
            new CompromisedFeatureResultShownData
            {
                InnerControlID = IsEmpty
                    ? LeaksStatus.NoLeaks.ToString()
                    : LeaksStatus.WithLeaks.ToString()
            });

        /// <summary>
        /// present product type
        /// </summary>
        protected ProductType ProductType { get; }

        /// <summary>
        /// Проверяет возможность выполнить <see cref="DisableRegularCheckCommand"/>.
        /// </summary>
        /// <returns>Могут ли выполниться действия в ответ на <see cref="DisableRegularCheckCommand"/>.</returns>
        protected virtual bool CanDisableRegularCheck()
        {
            // Disabling is blocked for MyDaldario overviews and during the 3-second window right
            // after enabling.
            return IsRegularCheckEnabled && !IsMyDaldario && !IsRegularCheckJustEnabled;
        }

        /// <summary>
        /// Проверяет возможность выполнить <see cref="EnableRegularCheckCommand"/>.
        /// </summary>
        /// <returns>Могут ли выполниться действия в ответ на <see cref="EnableRegularCheckCommand"/>.</returns>
        protected virtual bool CanEnableRegularCheck()
        {
            // Enabling is allowed whenever regular check is off, including after a failed attempt
            // caused by the storage limit.
            return !IsRegularCheckEnabled;
        }

        private void GoBackAction()
        {
            _navigationService.GoBack();
        }

        private void EnableRegularCheck(bool sendStat)
        {
            if (sendStat)
            {
                // Only EnableRegularCheckCommand reports the click.
                // EnableRegularCheckNoStatCommand shares this path with sendStat false.
                _statisticsSink.SetRegularCheckResultViewClicked();
            }

            // When the storage reports that the limit is exceeded, the account stays without
            // regular check and the footer switches to LimitExceeded.
            _storageService.SetRegularCheck(_overview.Login, UserLoginType.Email, out bool isLimitExceed);
            if (isLimitExceed)
            {
                IsStorageLimitExceeded = true;
                IsRegularCheckEnabled = false;
            }
            else
            {
                IsStorageLimitExceeded = false;
                // Setting this to true also sets IsRegularCheckJustEnabled, so the footer shows
                // RegularCheckJustEnabled for 3 seconds before RegularCheck.
                IsRegularCheckEnabled = true;
            }
        }

        private void DisableRegularCheck()
        {
            _storageService.UnsetRegularCheck(_overview.Login, UserLoginType.Email);
            IsRegularCheckEnabled = false;
        }

        private void EnableComponent()
        {
            // With null settings, nothing is applied, and the view only re-reads FooterMode.
            if (_settings != null)
            {
                _settings.Enabled = true;

                // The single settings object is applied through an aggregate built by the applier,
                // not saved directly.
                var aggregateSettings = _settingsApplier.MakeAggregateBuilder()
                    .AddSettings(_settings)
                    .Build();
                aggregateSettings.ApplySettings();
            }

            // This is raised explicitly, so the footer updates even if no Changed event arrives.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(FooterMode));
        }

        private void OnZalsalioPromoNotificationChanged(object _, PropertyChangedEventArgs __)
        {
            OnZalsalioPromoNotificationChanged();
        }

        private void OnZalsalioPromoNotificationChanged()
        {
            // Status changes must arrive on the UI thread, because they are raised straight to the
            // binding. Both callers assume that ZalsalioPromoNotification is not null.
            Guard.AssertIsUiThread();
            Guard.ArgumentIsNotNull(ZalsalioPromoNotification);

            RaisePropertyChanged(nameof(ZalsalioPromoNotificationStatus));
        }

        /// <summary>
        /// трейсер
        /// </summary>
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");
    }
}
