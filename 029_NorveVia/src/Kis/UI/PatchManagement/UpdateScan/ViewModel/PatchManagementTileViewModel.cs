/*
 * Drives the app-updater feature tile. It keeps a cached count of pending third-party updates,
 * picks the tile state and the command that a tile click runs, and adds detail to the UI click
 * statistics. Activation subscribes to the settings, update, ignored-update and focus events, and
 * deactivation detaches the same handlers. The update and ignored-update events all lead to
 * UpdateCountProperties, which recounts from the update service and raises the bound properties.
 * While a scan runs that recount is skipped, and the shown count comes from the live scan
 * statistics. The feedback service is told the scan result was shown on activation, on task-state
 * changes and on focus changes, the last two only in the result-list view state.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.PatchManagement.Common;
using NorveVia.Kis.UI.PatchManagement.UpdateFailure.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Scan.ViewModel.Statistics;
using NorveVia.Kis.UI.PatchManagement.Settings;
using NorveVia.Kis.UI.PerformanceTools.ViewModel;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.PatchManagement;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Extensions;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.ComponentTraceExtensions;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.PatchManagement.UpdateScan.ViewModel
{
    /// <summary>
    /// Tile clicks are sent to UI event statistics under this identifier, and the two modifier
    /// methods below add detail to those events.
    /// </summary>
    [UiEventStatistics(Send = NorveVia.UI.Core.Statistic.Send.OnClick, Identifier = "AppUpdater")]
    public sealed class PatchManagementTileViewModel : VapmScanViewModelBase<ThirdPartyUpdateScanTask, ThirdPartyUpdateScanStatistic>, IUiEventModifierForCommandClick
    {
        public const NorveVia.Platform.UI.Shell.Services.FeatureId TileFeatureId = NorveVia.Platform.UI.Shell.Services.FeatureId.FocTile;
        public const NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType TileType = NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.AppUpdater;

        /// <summary>
        /// Pending updates, leaving out deinstalled applications. Only UpdateCountProperties writes
        /// it, so it stays at its last value while a scan runs.
        /// </summary>
        private uint _updatesCount;
        private bool _canShowUpdateList;
        /// <summary>
        /// True only from a completed ActivateCore subscription until DeactivateCore, so handlers
        /// are detached only if they were attached.
        /// </summary>
        private bool _isActivated;

        private readonly ViewNavigator _viewNavigator;
        /// <summary>
        /// ActivateCore creates these services on its first read of Value.
        /// </summary>
        private readonly Lazy<ThirdPartyUpdateService> _updateServiceProvider;
        private readonly Lazy<ThirdPartyIgnoredUpdateService> _ignoredUpdateServiceProvider;
        private readonly Lazy<ThirdPartyUpdateNotificationFeedbackService> _notificationFeedbackServiceProvider;
        private readonly ViewFocusStateProvider _viewFocusStateProvider;
        private readonly Lazy<PatchManagementSettingsService> _settingsProvider;

        private readonly DelegateCommand _showThirdPartyUpdatesCommand;
        private readonly DelegateCommand _showSettingsCommand;
        /// <summary>
        /// Created on the first read of TileCommand in promo state.
        /// </summary>
        private readonly Lazy<DelegateCommand> _showExtendProtectionPromoCommand;

        public PatchManagementTileViewModel(
            PatchManagementScanViewModel scanViewModel,
            IProductFeaturesProvider featuresProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            ViewNavigator viewNavigator,
            Lazy<ThirdPartyUpdateService> updateServiceProvider,
            Lazy<ThirdPartyIgnoredUpdateService> ignoredUpdateServiceProvider,
            ViewFocusStateProvider viewFocusStateProvider,
            Lazy<PatchManagementSettingsService> settingsProvider,
            Lazy<ThirdPartyUpdateNotificationFeedbackService> notificationFeedbackServiceProvider,
            IProtectionLevelProvider protectionLevel,
            ProductType productType,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            NorveVia.Kis.UI.Common.Services.Purchase.PurchaseScenarioHolder purchaseScenarioHolder,
            ProductUrlProvider urlProvider)
            : base(
                  scanViewModel,
                  featuresProvider,
                  tileVisibilityProviderFactory,
                  promoModeSelector,
                  TileFeatureId,
                  TileType,
                  protectionLevel,
                  featureAvailableTiersProvider,
                  purchaseScenarioHolder,
                  urlProvider)
        {
            // Both product types count as ZENNONIX. The value is fixed for the tile's lifetime.
            IsZennonix = productType == ProductType.ZENNONIX || productType == ProductType.KSOSB2B;
            _viewNavigator =
                Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _updateServiceProvider =
                Guard.EnsureArgumentIsNotNull(updateServiceProvider, nameof(updateServiceProvider));
            _ignoredUpdateServiceProvider =
                Guard.EnsureArgumentIsNotNull(
                    ignoredUpdateServiceProvider, nameof(ignoredUpdateServiceProvider));
            _viewFocusStateProvider =
                Guard.EnsureArgumentIsNotNull(
                    viewFocusStateProvider, nameof(viewFocusStateProvider));
            _settingsProvider =
                Guard.EnsureArgumentIsNotNull(settingsProvider, nameof(settingsProvider));
            _notificationFeedbackServiceProvider =
                Guard.EnsureArgumentIsNotNull(
                    notificationFeedbackServiceProvider, nameof(notificationFeedbackServiceProvider));

            ShowTutorialCommand = new DelegateCommand(() => { });
            // Enabled only while CanShowUpdateList is true. UpdateCountProperties calls
            // RaiseCanExecuteChanged so that bound controls ask again.
            _showThirdPartyUpdatesCommand = new DelegateCommand(
                _viewNavigator.ShowThirdPartyUpdates, () => CanShowUpdateList);
            _showSettingsCommand = new DelegateCommand(_viewNavigator.ShowThirdPartyUpdateSettings);
            // The purchase scenario is built inside the inner lambda, so each execution gets a new
            // one instead of one captured at construction.
            _showExtendProtectionPromoCommand = new Lazy<DelegateCommand>(
                () => new DelegateCommand(
                    () => _viewNavigator.ShowExtendProtectionPromo(
                        CreatePurchaseScenarioForPrimaryCommand(),
                        featureId: null)));

            Init();
        }

        /// <summary>
        /// Hides the base member with new, so only callers typed as this class see the promo
        /// command. In promo state a click opens the extend-protection promo instead of the base
        /// tile action.
        /// </summary>
        public new ICommand TileCommand
        {
            get
            {
                return IsInPromoState
                    ? _showExtendProtectionPromoCommand.Value
                    : base.TileCommand;
            }
        }

        public bool IsZennonix { get; }

        protected override bool IsScheduleEnabled
        {
            get
            {
                // Checking IsValueCreated first keeps this getter from creating the settings
                // service. Until ActivateCore has read it, the schedule counts as disabled.
                return _settingsProvider.IsValueCreated && _settingsProvider.Value.IsScheduleEnabled;
            }
        }

        public uint UpdatesCount
        {
            get
            {
                // The cache is not refreshed during a scan, so the live RecommendedUpdateCount
                // from the statistics is shown then.
                return ScanViewModel.IsRunning
                    ? this.NullSafeStatisticGet(s => s.RecommendedUpdateCount)
                    : _updatesCount;
            }
        }

        public bool HasUpdates
        {
            get
            {
                // Follows UpdatesCount, so during a scan it reflects the statistics and not the
                // cache.
                return UpdatesCount != 0;
            }
        }

        public bool CanShowUpdateList
        {
            get
            {
                return _canShowUpdateList;
            }
            private set
            {
                // Raises the notification only on a real change.
                if (_canShowUpdateList != value)
                {
                    _canShowUpdateList = value;

                    RaisePropertyChanged(nameof(CanShowUpdateList));
                }
            }
        }

        public ICommand ShowTutorialCommand { get; }

        public ICommand ShowThirdPartyUpdatesCommand
        {
            get
            {
                return _showThirdPartyUpdatesCommand;
            }
        }

        public ICommand ShowSettingsCommand
        {
            get
            {
                return _showSettingsCommand;
            }
        }

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // ICommand values compare by reference here. Comparing against this class's
            // TileCommand lets the promo command match while in promo state.
            if (command.Command == TileCommand)
            {
                // In promo state the id carries the promo flag, which is always true in this
                // branch, instead of the tile state.
                if (IsInPromoState)
                {
                    builder.AppendFlag(nameof(IsInPromoState), IsInPromoState);
                }
                else
                {
                    builder.AppendEnum(TileState);
                }
            }
        }
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Tile, reset and settings clicks get the same window identifier. Other commands pass
            // through unchanged.
            if (command.Command == TileCommand
                || command.Command == TileResetCommand
                || command.Command == ShowSettingsCommand)
            {
                builder.SetData(new WindowElementActionData { WindowBusinessIdentifier = "Performance" });
            }
        }

        protected override bool CanShowResultList 
        {
            get
            {
                // Uses the cache and not the statistics, so during a scan it reflects the last
                // completed recount.
                return _updatesCount != 0;
            }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.PatchManagementLearnMoreLink();
        }

        protected override void ShowResult()
        {
            _viewNavigator.ShowThirdPartyUpdates();
        }

        protected override void ActivateCore()
        {
            // No services are created or subscribed here. DeactivateCore detaches handlers only
            // if they were attached at activation.
            if (!Feature.IsAvailable)
            {
                // Without the feature nothing is subscribed and base.ActivateCore is not called.
                // _isActivated stays false, so DeactivateCore also skips its base call.
                TileState = TileState.NeverRun;

                return;
            }

            // Subscribing before UpdateTaskSettings means that any SettingsChanged raised by that
            // call reaches the handler.
            _settingsProvider.Value.SettingsChanged += OnIsScheduleEnabledChanged;
            _settingsProvider.Value.UpdateTaskSettings();

            _updateServiceProvider.Value.UpdateAdded += OnUpdateCollectionChanged;
            _updateServiceProvider.Value.UpdateRemoved += OnUpdateCollectionChanged;
            _updateServiceProvider.Value.UpdateStatusChanged += OnUpdateStatusChanged;

            // Ignored updates are watched too, because their count decides CanShowUpdateList.
            _ignoredUpdateServiceProvider.Value.IgnoredUpdateAdded += OnUpdateCollectionChanged;
            _ignoredUpdateServiceProvider.Value.IgnoredUpdateRemoved += OnUpdateCollectionChanged;

            _viewFocusStateProvider.FocusChanged += OnFocusChanged;
            _isActivated = true;

            // Recount first, because the tile state below reads _updatesCount.
            UpdateCountProperties();

            // Example: a scan has run before and 3 updates remain, giving NeedsAttention. With 0
            // remaining it is CompletedSuccessfully. If the recount was skipped, the earlier
            // cached value decides.
            TileState = IsScanNeverRun
                ? TileState.NeverRun
                : (_updatesCount > 0 ? TileState.NeedsAttention : TileState.CompletedSuccessfully);
            // The returned task is not awaited, so activation goes on at once.
            _notificationFeedbackServiceProvider.Value.NotifyScanResultIsShownAsync();

            base.ActivateCore();
        }

        protected override void DeactivateCore()
        {
            if (!_isActivated)
            {
                // Early out if services were not activated.
                return;
            }

            // Detaches exactly the handlers ActivateCore attached. Its Value reads already created
            // these services, so no new instances are made here.
            _settingsProvider.Value.SettingsChanged -= OnIsScheduleEnabledChanged;
            _updateServiceProvider.Value.UpdateAdded -= OnUpdateCollectionChanged;
            _updateServiceProvider.Value.UpdateRemoved -= OnUpdateCollectionChanged;
            _updateServiceProvider.Value.UpdateStatusChanged -= OnUpdateStatusChanged;

            _ignoredUpdateServiceProvider.Value.IgnoredUpdateAdded -= OnUpdateCollectionChanged;
            _ignoredUpdateServiceProvider.Value.IgnoredUpdateRemoved -= OnUpdateCollectionChanged;

            _viewFocusStateProvider.FocusChanged -= OnFocusChanged;
            _isActivated = false;

            base.DeactivateCore();
        }

        private void OnUpdateCollectionChanged(object sender, EventArgs e)
        {
            UpdateCountProperties();
        }

        private void OnUpdateStatusChanged(object sender, NorveVia.UI.Core.Events.DataEventArgs<ThirdPartyUpdateInfo> e)
        {
            // Only a change to deinstalled can change the count. Other status changes are ignored
            // here.
            if (e.Value.StatusInfo.Status == ExtendedUpdateStatus.ThirdPartyApplicationDeinstalled)
            {
                UpdateCountProperties();
                // Example: the application of the last pending update is removed, and the count
                // goes from 1 to 0. The tile then switches to CompletedNoResult with
                // IsNoResultAfterScan cleared. If a running scan made the recount skip, the cached
                // value decides.
                if (_updatesCount == 0)
                {
                    IsNoResultAfterScan = false;
                    TileState = TileState.CompletedNoResult;
                }
            }
        }

        protected override void OnScanStateChanged(
            bool isRunning, ScanState oldScanState, ScanState newScanState)
        {
            Tracer.TraceInformation($"OnScanStateChanged: ScanState: isRunning ={isRunning} old={oldScanState} new={newScanState}");
            // Recounts are skipped while running, so this one on completion refreshes the count
            // before the base handler runs.
            if (newScanState == ScanState.ScanCompleted)
                UpdateCountProperties();

            base.OnScanStateChanged(isRunning, oldScanState, newScanState);
        }

        private void UpdateCountProperties()
        {
            // Skipped until the scan task is set, and the cache keeps its previous value.
            if (ScanViewModel.ScanTask == null)
            {
                Tracer.TraceInformation($"{nameof(UpdateCountProperties)}: skipped due to not initialized scan task");
                return;
            }

            if (ScanViewModel.IsRunning)
            {
                Tracer.TraceInformation($"{nameof(UpdateCountProperties)}: skipped due to running mode");
                return;
            }

            var updateInfos = _updateServiceProvider.Value.GetThirdPartyUpdateInfos();

            // Deinstalled entries are left out of the count but still make the list showable.
            // Example: 2 infos with one deinstalled and no ignored give a count of 1 and a
            // showable list. 0 infos with 1 ignored give a count of 0, and the list is still
            // showable.
            uint updatesCount = (uint)updateInfos.Count(u => u.StatusInfo.Status != ExtendedUpdateStatus.ThirdPartyApplicationDeinstalled);
            var canShowUpdateList = updateInfos.Count > 0 || _ignoredUpdateServiceProvider.Value.GetIgnoredUpdateCount() != 0;

            // Count is the base property, and it gets the same value as the cache.
            Count = _updatesCount = updatesCount;

            Tracer.TraceInformation(
                $"{nameof(UpdateCountProperties)}: TileState={TileState} updatesCount={updatesCount} IsNoResultNotificationDisplayed={IsNoResultAfterScan}");

            CanShowUpdateList = canShowUpdateList;

            // UpdatesCount and HasUpdates are computed, so they are raised here by hand. The
            // command is told its CanExecute may have changed.
            RaisePropertyChanged(nameof(UpdatesCount));
            RaisePropertyChanged(nameof(HasUpdates));
            RaisePropertyChanged(nameof(Count));
            _showThirdPartyUpdatesCommand.RaiseCanExecuteChanged();
        }

        protected override void OnTaskStateChanged()
        {
            base.OnTaskStateChanged();

            // The result counts as shown only when the patch management scan view is both visible
            // and focused.
            if (ViewState == ScanViewState.ResultList && _viewFocusStateProvider.IsPatchManagementScanViewVisibleAndFocused())
                _notificationFeedbackServiceProvider.Value.NotifyScanResultIsShownAsync();
        }

        private void OnFocusChanged(object sender, NorveVia.UI.Core.Events.DataEventArgs<Type> eventArgs)
        {
            // A focus move onto a third-party update scan view counts as showing results, but only
            // in the result-list state.
            if (ThirdPartyUpdateViewMapper.IsThirdPartyUpdateScanView(eventArgs.Value) && ViewState == ScanViewState.ResultList)
            {
                _notificationFeedbackServiceProvider.Value.NotifyScanResultIsShownAsync();
            }
        }
    }
}
