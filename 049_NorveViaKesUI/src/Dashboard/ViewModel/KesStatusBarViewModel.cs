/*
 * Drives the status bar's bases and protection display. It reads bases state, severity and the
 * last successful update time from the updater proxy. From these it decides whether to show an
 * update prompt, a release date or a waiting-for-first-load state, and raises change notifications
 * for each bound property. KSVLA behaviour is enabled only when the availability service reports
 * it during construction; the KSVLA service is then created and its SVM connection status is
 * tracked. Update-completed and KSVLA status subscriptions are added in OnActivate and removed in
 * OnDeactivate. UpdateBasesState recomputes the derived flags on each change.
 */
namespace NorveVia.Kes.UI.Dashboard.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using NorveVia.Kes.UI.ProgressTaskBar;
    using NorveVia.Kes.UI.Services.KSVLA;
    using NorveVia.Kes.UI.Services.StandaloneMode;
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Kis.UI.DashboardVisuals;
    using NorveVia.Kis.UI.DashboardVisuals.StatusBible;
    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Policy;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Support;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Common;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework.Converters;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.Kis.UI.Common.Settings;
    using NorveVia.Kis.UI.Dashboard.ViewModel;

    /// <summary>
    /// View model для отображения КИС в строке состояния.
    /// </summary>
    public sealed class KesStatusBarViewModel : StatusBarViewModelBase
    {
        /// <summary>
        /// Used by the default status bar action to open the problem list.
        /// </summary>
        private readonly ShellNavigationController _shellNavigationCommands;

        private readonly KesUpdateInfoProviderServiceProxy _updaterProgressInfoProvider;
        private readonly UpdaterTaskAvailabilityServiceProxy _updaterTaskAvailabilityService;
        private readonly PolicyStateServiceProxy _policyStateService;

        /// <summary>
        /// Optional native services: each use first checks IsAvailable, and an unavailable service
        /// is treated as absent rather than as an error.
        /// </summary>
        private readonly OptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.UpdateCompletedSuccessfullyEventsSubscription> _updateCompletedSuccessfullyEvents;
        private readonly OptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateTaskWasEverCompletedChecker> _updateTaskWasEverCompletedChecker;
        /// <summary>
        /// Stays null unless KSVLA was available during construction; activation and deactivation
        /// check it for null before touching its event.
        /// </summary>
        private readonly NorveVia.Kes.UI.Services.KSVLA.IKsvlaService _ksvlaService;

        /// <summary>
        /// Backing field for IsKsvlaAvailable, set through SetProperty so changes raise a
        /// notification.
        /// </summary>
        private bool _isKsvlaAvailable;

        /// <summary>
        /// Создает экземпляр <see cref="KesStatusBarViewModel" />.
        /// </summary>
        /// <param name="unifiedInfo">Унифицированные получатели уведомлений.</param>
        /// <param name="shellNavigationCommands">Команды перехода.</param>
        /// <param name="mainWindowVisualStateService"></param>
        /// <param name="productInformationViewModel"></param>
        /// <param name="productType"></param>
        /// <param name="policyStateService"></param>
        /// <param name="updaterProgressInfoProvider"></param>
        /// <param name="updaterTaskAvailabilityService"></param>
        public KesStatusBarViewModel(IUnifiedInfo unifiedInfo,
            ShellNavigationController shellNavigationCommands,
            MainWindowVisualStateService mainWindowVisualStateService,
            OptionalService<ProductInformationViewModel> productInformationViewModel,
            ProductType productType,
            PolicyStateServiceProxy policyStateService,
                                     KesUpdateInfoProviderServiceProxy updaterProgressInfoProvider,
            UpdaterTaskAvailabilityServiceProxy updaterTaskAvailabilityService,
            IProductNameProvider productNameProvider,
            StandaloneModeProvider standaloneModeProvider,
            ProductEnvironment productEnvironment,
            NorveVia.Kes.UI.Services.KSVLA.IKsvlaAvailabilityService ksvlaAvailabilityService,
            OptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IUpdateTaskWasEverCompletedChecker> updateTaskWasEverCompletedChecker,
            Lazy<NorveVia.Kes.UI.Services.KSVLA.IKsvlaService> ksvlaService,
            OptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.UpdateCompletedSuccessfullyEventsSubscription> updateCompletedSuccessfullyEvents)
            : base(unifiedInfo, mainWindowVisualStateService, productType, productNameProvider, productEnvironment)
        {
            Guard.ArgumentIsNotNull(shellNavigationCommands, nameof(shellNavigationCommands));
            Guard.ArgumentIsNotNull(productInformationViewModel, nameof(productInformationViewModel));
            Guard.ArgumentIsNotNull(policyStateService, nameof(policyStateService));
            Guard.ArgumentIsNotNull(updaterProgressInfoProvider, nameof(updaterProgressInfoProvider));
            Guard.ArgumentIsNotNull(updaterTaskAvailabilityService, nameof(updaterTaskAvailabilityService));
            Guard.ArgumentIsNotNull(standaloneModeProvider, nameof(standaloneModeProvider));
            Guard.ArgumentIsNotNull(ksvlaAvailabilityService, nameof(ksvlaAvailabilityService));

            // Read before the remaining guards because it decides whether the KSVLA service is
            // created and whether the initial waiting state applies.
            IsKsvlaAvailable = ksvlaAvailabilityService.IsKsvlaAvailable;

            Guard.ArgumentIsNotNull(updateTaskWasEverCompletedChecker, nameof(updateTaskWasEverCompletedChecker));
            Guard.ArgumentIsNotNull(ksvlaService, nameof(ksvlaService));

            if (IsKsvlaAvailable)
            {
                Tracer.TraceInformation("KSVLA available, initialize KsvlaService");
                // The Lazy wrapper means the KSVLA service is created only on this branch; without
                // KSVLA, Value is never read.
                _ksvlaService = ksvlaService.Value;
            }

            _updateCompletedSuccessfullyEvents = Guard.EnsureArgumentIsNotNull(updateCompletedSuccessfullyEvents, nameof(updateCompletedSuccessfullyEvents));
            _updateTaskWasEverCompletedChecker = Guard.EnsureArgumentIsNotNull(updateTaskWasEverCompletedChecker, nameof(updateTaskWasEverCompletedChecker));

            // Initial waiting state. Example: KSVLA available and the checker reporting false
            // gives true. An unavailable checker also counts as never updated, so it gives true as
            // well.
            IsWaitingForLoad = IsKsvlaAvailable && !WereBasesEverUpdated();

            ProductInformationViewModel = productInformationViewModel.ServiceInstance;
            _shellNavigationCommands = shellNavigationCommands;
            _updaterProgressInfoProvider = updaterProgressInfoProvider;
            _updaterTaskAvailabilityService = updaterTaskAvailabilityService;
            _policyStateService = policyStateService;

            // Only IsPolicyActive is re-notified, because that property reads the policy service
            // live on each get.
            _policyStateService.PolicyStateChanged += () =>
            {
                RaisePropertyChanged(nameof(IsPolicyActive));
            };

            // Any updater state change recomputes all bases flags; this subscription stays in
            // place regardless of activation.
            _updaterProgressInfoProvider.StateChanged += (c, d) =>
            {
                UpdateBasesState();
            };

            // Opens the updater with the empty purchase scenario; the command has no CanExecute
            // condition.
            ShowUpdate = new DelegateCommand(() => shellNavigationCommands.ShowUpdater(EmptyPurchaseScenario.Instance));
            this.IsStandalone = standaloneModeProvider.IsStandalone;
        }

        #region ICommand

        /// <inheritdoc />
        public ICommand ShowUpdate { get; }

        #endregion

        #region Bindable properties

        public ProductInformationViewModel ProductInformationViewModel { get; }

        /// <inheritdoc />
        public bool ShouldShowUpdate { get; private set; }

        /// <inheritdoc />
        public BasesState BasesState { get; private set; }

        public Severity BasesSeverity { get; private set; }

        /// <inheritdoc />
        public bool HasBasesUpdateTime { get; private set; }

        /// <inheritdoc />
        public bool HasBasesUpdateWithoutTime { get; private set; }

        /// <inheritdoc />
        public bool HasBasesRelease => HasBasesUpdateTime || HasBasesUpdateWithoutTime;

        /// <inheritdoc />
        public DateTime BasesUpdated { get; private set; }

        public bool IsPolicyActive => _policyStateService.IsPolicyActive;

        /// <summary>
        /// True only when a release date is shown and no update prompt is needed.
        /// </summary>
        public bool IsBasesActual => HasBasesRelease && !ShouldShowUpdate;

        public bool IsWaitingForLoad { get; private set; }

        public override IDashboardPurchaseButtonViewModel PurchaseButton { get; }

        #endregion

        /// <summary>
        /// Значение, показывающее, настроен ли КИС на работу только по интерфейсу,
        /// т.е. без необходимости постоянного подключения к SVM-серверу DaldarioSecurityCenter для получения политик.
        /// </summary>
        public bool IsStandalone { get; }

        public bool IsSvmConnected { get; private set; }

        public bool IsKsvlaAvailable
        {
            get => _isKsvlaAvailable;
            set => SetProperty(ref _isKsvlaAvailable, value);
        }

        /// <summary>
        /// Without KSVLA this is always true, and the KSVLA service is read only when KSVLA is
        /// available.
        /// </summary>
        public bool IsKsvlaPersistentVm => !IsKsvlaAvailable || _ksvlaService.IsPersistentVm;

        #region Activate/Deactivate

        /// <summary>
        /// Each subscription added here is removed again in OnDeactivate.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            if (_updateCompletedSuccessfullyEvents.IsAvailable)
            {
                _updateCompletedSuccessfullyEvents.ServiceInstance.OnUpdateCompletedSuccessfullyEvent += UpdateBasesState;
            }

            if (_ksvlaService is not null)
            {
                _ksvlaService.OnStatusUpdated += KsvlaStatusUpdated;
                // The current status is applied immediately so IsSvmConnected is correct before
                // the first status event arrives.
                KsvlaStatusUpdated(_ksvlaService.GetServiceStatuses());
            }

            // Bases state is refreshed on each activation because update-completed events are not
            // received while inactive.
            UpdateBasesState();
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            if (_updateCompletedSuccessfullyEvents.IsAvailable)
            {
                _updateCompletedSuccessfullyEvents.ServiceInstance.OnUpdateCompletedSuccessfullyEvent -= UpdateBasesState;
            }

            if (_ksvlaService is not null)
            {
                _ksvlaService.OnStatusUpdated -= KsvlaStatusUpdated;
            }
        }

        #endregion

        /// <summary>
        /// An empty summary gives a do-nothing command whose CanExecute returns false, so the
        /// action is disabled. Otherwise the action opens the problem list.
        /// </summary>
        protected override void UpdateActionCommands()
        {
            base.UpdateActionCommands();

            if (SummaryInfo.IsEmpty)
            {
                DefaultAction.Type = StatusBarActionType.None;
                DefaultAction.Command = new DelegateCommand(() => { }, () => false);
                return;
            }

            DefaultAction.Type = StatusBarActionType.WhatUpdate;
            DefaultAction.Command = new DelegateCommand(() => _shellNavigationCommands.ShowProblemList());
        }

        private void KsvlaStatusUpdated(NorveVia.Kes.UI.Services.KSVLA.KsvlaServicesStatus status)
        {
            // Any SVM status other than Connected counts as not connected.
            IsSvmConnected = status.SvmStatus == NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatus.Connected;

            RaisePropertyChanged(nameof(IsSvmConnected));
            Tracer.TraceInformation($"KSVLA status updated: {nameof(IsSvmConnected)}={IsSvmConnected}");
        }

        private void UpdateBasesState()
        {
            BasesState = _updaterProgressInfoProvider.BasesState;
            BasesSeverity = _updaterProgressInfoProvider.Severity;
            // Unlike the constructor, this also requires a known BasesState, so Uninitialized never shows
            // the waiting state.
            IsWaitingForLoad = IsKsvlaAvailable && !WereBasesEverUpdated() && BasesState != BasesState.Uninitialized;

            // Example: a visible updater task with ShouldShowBasesStatus true still gives false
            // while waiting for the first load, so the prompt stays hidden until bases arrive.
            ShouldShowUpdate = _updaterTaskAvailabilityService.IsAnyUpdaterTaskVisibleToUser()
                && _updaterProgressInfoProvider.ShouldShowBasesStatus
                && IsWaitingForLoad == false;

            var productInformationHasReleaseDate = ProductInformationViewModel.HasBasesRelease;
            var basesUpdateDate = _updaterProgressInfoProvider.LastSuccessfulUpdateDateTime;
            // The two flags are mutually exclusive. With a release date and no waiting, a known
            // last update time sets HasBasesUpdateTime and a null one sets
            // HasBasesUpdateWithoutTime; BasesUpdated falls back to DateTime.MinValue when no time
            // is known.
            HasBasesUpdateTime = productInformationHasReleaseDate && basesUpdateDate != null && IsWaitingForLoad == false;
            HasBasesUpdateWithoutTime = productInformationHasReleaseDate && basesUpdateDate == null && IsWaitingForLoad == false;
            BasesUpdated = basesUpdateDate ?? DateTime.MinValue;

            // Notifications are raised after all assignments so bindings see a consistent set.
            // HasBasesRelease and IsBasesActual have no setters, so they are raised here
            // explicitly.
            RaisePropertyChanged(nameof(ShouldShowUpdate));
            RaisePropertyChanged(nameof(BasesState));
            RaisePropertyChanged(nameof(BasesSeverity));
            RaisePropertyChanged(nameof(BasesUpdated));
            RaisePropertyChanged(nameof(HasBasesUpdateTime));
            RaisePropertyChanged(nameof(HasBasesUpdateWithoutTime));
            RaisePropertyChanged(nameof(HasBasesRelease));
            RaisePropertyChanged(nameof(IsBasesActual));
            RaisePropertyChanged(nameof(IsWaitingForLoad));
        }

        /// <summary>
        /// Asks the native checker on each call and traces the answer. An unavailable checker
        /// counts as never updated, which is what allows the waiting state.
        /// </summary>
        private bool WereBasesEverUpdated()
        {
            if (_updateTaskWasEverCompletedChecker.IsAvailable)
            {
                var wasUpdateEverCompleted = _updateTaskWasEverCompletedChecker.ServiceInstance.WasUpdateEverCompleted();
                Tracer.TraceInformation($"Checked update task was ever completed - {wasUpdateEverCompleted}");
                return wasUpdateEverCompleted;
            }

            return false;
        }
    }
}
