/*
 * Keeps an observable list of per-drive item view models in step with a drive-health monitor and
 * exposes a display state and a selected drive for a feature tile. On activation it subscribes to
 * drive connect, disconnect and cache-state events and to scan-settings changes, reads whether
 * background scan is enabled, and then runs Initialize. Initialize either settles on Promo,
 * LicenseExpired or Disabled, or asks the monitor for drives through RequestData. Event handlers
 * queue their work through InUiAsync and do nothing while scan is disabled. The monitor,
 * subscription and settings objects are fetched lazily, and a remembered drive id keeps the
 * selection on the same drive across refreshes.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Lists;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Service = NorveVia.Platform.UI.Shell.Services.FeatureId;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    [UiEventStatistics(Send = Send.Once)]
    public sealed class HardDriveHealthMonitorViewModel : TileViewModelBase, IActivationAware
    {
        /// <summary>
        /// Only this item is kept activated; the SelectedHardDrive setter deactivates the previous
        /// one.
        /// </summary>
        private HardDriveHealthMonitorItemViewModel _selectedHardDrive;
        /// <summary>
        /// Last non-null selected drive id. It is never cleared when the selection becomes null, so
        /// a drive that disappears and comes back can be reselected.
        /// </summary>
        private string _driveId;
        private HardDriveCollectionState _hardDriveCollectionState;

        /// <summary>
        /// These three caches are filled on first use by the lazy properties at the end of the
        /// class.
        /// </summary>
        private IDriveHealthMonitor _driveHealthMonitor;
        private DriveHealthMonitorEventsSubscription _driveHealthMonitorSubscription;
        private HardDriveMonitorScanSettings _hardDriveScanSettings;

        /// <summary>
        /// Cached copy of the background-scan setting, refreshed on activation and on each settings
        /// change. It gates all drive event handlers and the Disabled state.
        /// </summary>
        private bool _isScanEnabled;
        /// <summary>
        /// True while the last cache state seen was DcsProcessing.
        /// </summary>
        private bool _isLoading;

        private readonly Func<IDriveHealthMonitor> _driveHealthMonitorProvider;
        private readonly Func<DriveHealthMonitorEventsSubscription> _driveHealthMonitorSubscriptionProvider;
        private readonly Func<HardDriveMonitorScanSettings> _hardDriveScanSettingsProvider;
        private readonly ViewNavigator _viewNavigator;
        private readonly ProductUrlProvider _urlProvider;
        private readonly IUiEventSender _uiEventSender;
        private readonly KisUiEventFactory _kisUiEventStatisticsContextProvider;

        private static readonly ComponentTracer Trace = ComponentTracer.Get("HardDriveMonitor");

        public const Service TileFeatureId = Service.HardDriveHealthMonitor;
        public const FeatureCardTileType TileType = FeatureCardTileType.HardDriveHealthMonitor;

        public HardDriveHealthMonitorViewModel(
            ViewNavigator viewNavigator,
            Func<IDriveHealthMonitor> driveHealthMonitorProvider,
            Func<DriveHealthMonitorEventsSubscription> driveHealthMonitorSubscriptionProvider,
            ProductUrlProvider urlProvider,
            ISettingsManager settingsManager,
            IUiEventSender uiEventSender,
            KisUiEventFactory kisUiEventStatisticsContextProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder)
            : base(
                Service.HardDriveHealthMonitor,
                FeatureCardTileType.HardDriveHealthMonitor,
                "HardDriveMonitor",
                tileVisibilityProviderFactory,
                promoModeSelector,
                productFeaturesProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            Guard.ArgumentIsNotNull(driveHealthMonitorProvider);
            Guard.ArgumentIsNotNull(driveHealthMonitorSubscriptionProvider);
            Guard.ArgumentIsNotNull(settingsManager);

            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);

            // Feature.IsAvailable is checked each time a provider is called, not once here. When
            // it is false the provider returns null, and because the lazy properties only cache
            // non-null values, the next access asks again.
            _driveHealthMonitorProvider = () => Feature.IsAvailable ? driveHealthMonitorProvider() : null;
            _driveHealthMonitorSubscriptionProvider = () => Feature.IsAvailable ? driveHealthMonitorSubscriptionProvider() : null;
            _hardDriveScanSettingsProvider = () => Feature.IsAvailable ? settingsManager.HardDriveScannerSettings : null;

            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _kisUiEventStatisticsContextProvider = Guard.EnsureArgumentIsNotNull(kisUiEventStatisticsContextProvider);

            HardDriveCollection = new ObservableCollection<HardDriveHealthMonitorItemViewModel>();

            // The command is chosen once, from IsInPromoState at construction time. It opens the
            // purchase promo in promo state and otherwise turns on background scan.
            EnableBackgroundScan = IsInPromoState
                ? new DelegateCommand(() => _viewNavigator.ShowExtendProtectionPromo(
                    purchaseScenario: CreatePurchaseScenarioForPrimaryCommand()))
                : new DelegateCommand(() =>
                {
                    // HardDriveScanSettings is null when the feature is not available.
                    Guard.ArgumentIsNotNull(HardDriveScanSettings);
                    HardDriveScanSettings.EnableBackgroundScan();
                });
        }

        /// <summary>
        /// Promo state takes precedence, so a feature in promo never reports as blocked.
        /// </summary>
        public override bool IsBlocked => !IsInPromoState && Feature.IsBlocked;

        public ICommand EnableBackgroundScan
        {
            get;
            private set;
        }

        public HardDriveHealthMonitorItemViewModel SelectedHardDrive
        {
            get => _selectedHardDrive;
            set
            {
                // Reassigning the same item does nothing, so it is not deactivated and
                // reactivated.
                if (value != _selectedHardDrive)
                {
                    Trace.TraceInformation($"Replacing selected harddrive with {_selectedHardDrive?.DriveId ?? "NULL"} id to the {value?.DriveId ?? "NULL"} id");

                    _selectedHardDrive?.Deactivate();
                    _selectedHardDrive = value;
                    // A null selection leaves _driveId unchanged.
                    if (_selectedHardDrive != null)
                    {
                        _driveId = _selectedHardDrive.DriveId;
                        _selectedHardDrive.Activate();
                    }

                    RaisePropertyChanged(nameof(SelectedHardDrive));
                }
            }
        }

        public ObservableCollection<HardDriveHealthMonitorItemViewModel> HardDriveCollection
        {
            get;
        }

        /// <summary>
        /// The setter raises PropertyChanged even when the value has not changed.
        /// </summary>
        public HardDriveCollectionState HardDriveCollectionState
        {
            get => _hardDriveCollectionState;
            set
            {
                Trace.TraceInformation($"Setting HardDriveCollectionState to {value}");
                _hardDriveCollectionState = value;
                RaisePropertyChanged(nameof(HardDriveCollectionState));
            }
        }

        /// <summary>
        /// Selector falls back to the first item when the id is not found, so the result tells
        /// whether the requested drive was actually selected. For example, with drives A and B and
        /// id "C", A is selected and false is returned. With an empty collection and a null id,
        /// null equals null and true is returned.
        /// </summary>
        public bool SelectHardDriveById(string driveId)
        {
            var item = SelectedHardDrive = Selector(driveId);
            UpdateHardDriveCollectionState();
            return item?.DriveId == driveId;
        }

        public override void ModifyCommandTechnicalId(
            CommandInfo command,
            TechnicalIdBuilder builder)
        {
            // Only EnableBackgroundScan carries the promo flag in its technical id.
            if (command.Command == this.EnableBackgroundScan)
            {
                builder
                    .AppendFlag("IsInPromoState", IsInPromoState);
            }
        }

        /// <summary>
        /// Subscriptions and the scan flag must be in place before Initialize, because Initialize
        /// reads _isScanEnabled.
        /// </summary>
        protected override void ActivateCore()
        {
            base.ActivateCore();

            if (DriveHealthMonitorSubscription != null)
            {
                DriveHealthMonitorSubscription.DriveConnectedEvent += OnDriveConnected;
                DriveHealthMonitorSubscription.DriveDisconnectedEvent += OnDriveDisconnected;
                DriveHealthMonitorSubscription.DriveCacheStateChangedEvent += OnDriveCacheChanged;
            }

            if (HardDriveScanSettings != null)
            {
                HardDriveScanSettings.Changed += HardDriveScanSettingsChanged;

                _isScanEnabled = HardDriveScanSettings.IsBackgroundScanEnabled();
            }

            Initialize();
        }
        /// <summary>
        /// Only the event handlers are detached; the collection and selection are kept until the
        /// next activation refreshes them.
        /// </summary>
        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            if (DriveHealthMonitorSubscription != null)
            {
                DriveHealthMonitorSubscription.DriveConnectedEvent -= OnDriveConnected;
                DriveHealthMonitorSubscription.DriveDisconnectedEvent -= OnDriveDisconnected;
                DriveHealthMonitorSubscription.DriveCacheStateChangedEvent -= OnDriveCacheChanged;
            }

            if (HardDriveScanSettings != null)
            {
                HardDriveScanSettings.Changed -= HardDriveScanSettingsChanged;
            }
        }

        /// <summary>
        /// A settings change re-reads the flag and reruns the whole state decision.
        /// </summary>
        private void HardDriveScanSettingsChanged(object sender, EventArgs e)
        {
            InUiAsync(() =>
            {
                _isScanEnabled = HardDriveScanSettings.IsBackgroundScanEnabled();
                Trace.TraceInformation("HardDriveScanSettingsChanged: " + _isScanEnabled);
                Initialize();
            });
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.HardDriveMonitorHelpLink();
        }

        public override string ToString()
        {
            return $"{nameof(HardDriveHealthMonitorViewModel)}: State={this.HardDriveCollectionState} [{string.Join(", ", HardDriveCollection)}]";
        }

        /// <summary>
        /// The checks run in this order: promo, then license, then scan setting. A missing monitor
        /// is treated like a disabled scan.
        /// </summary>
        private void Initialize()
        {
            if (IsInPromoState)
            {
                HardDriveCollectionState = HardDriveCollectionState.Promo;
                return;
            }
            if (Feature.IsBlocked)
            {
                HardDriveCollectionState = HardDriveCollectionState.LicenseExpired;
                return;
            }
            if (_isScanEnabled && DriveHealthMonitor != null)
            {
                var cacheState = DriveHealthMonitor.GetDriveCacheState();
                RequestData(cacheState);
            }
            else
            {
                HardDriveCollectionState = HardDriveCollectionState.Disabled;
            }
        }

        private void RequestData(DriveCacheState cacheState)
        {
            Trace.TraceInformation($"Updating HardDriveCollection with state {cacheState}");

            // While the cache is still processing, the existing list is kept as is. Loading is
            // shown only when there is nothing to display yet.
            _isLoading = (cacheState == DriveCacheState.DcsProcessing);
            if (_isLoading)
            {
                if (HardDriveCollection.IsEmpty())
                {
                    HardDriveCollectionState = HardDriveCollectionState.Loading;
                }
                return;
            }

            var resultCode = DriveHealthMonitor.GetAllDrives(out var newDrives);
            Guard.Assert(resultCode == Platform.NativeInterop.Eka.ResultCode.sOk, nameof(DriveHealthMonitor.GetAllDrives) + " != ResultCode.sOk", nameof(resultCode) + " == ResultCode.sOk");

            // Stale drives are removed before fresh ones are merged, so the collection ends up
            // holding exactly the reported drive ids.
            RemoveObsoleteDrives(newDrives);
            AddOrUpdateDrives(newDrives);

            // The remembered id wins over the current selection. AddOrUpdateDrives builds new item
            // instances, so Selector returns a different object for the same drive and the setter
            // swaps activation to it.
            var driveId = _driveId ?? SelectedHardDrive?.DriveId;
            SelectedHardDrive = Selector(driveId);

            UpdateHardDriveCollectionState();
        }

        /// <summary>
        /// The state is chosen by precedence: LicenseExpired, then Disabled, then Loading when
        /// empty, and finally a count-based Empty, Single or Many.
        /// </summary>
        private void UpdateHardDriveCollectionState()
        {
            if (Feature.IsBlocked)
            {
                HardDriveCollectionState = HardDriveCollectionState.LicenseExpired;
                return;
            }

            if (!_isScanEnabled)
            {
                HardDriveCollectionState = HardDriveCollectionState.Disabled;
                return;
            }

            if (_isLoading && HardDriveCollection.IsEmpty())
            {
                HardDriveCollectionState = HardDriveCollectionState.Loading;
                return;
            }

            if (HardDriveCollection.Count == 0)
            {
                HardDriveCollectionState = HardDriveCollectionState.Empty;
            }
            else if (HardDriveCollection.Count == 1)
            {
                HardDriveCollectionState = HardDriveCollectionState.Single;
            }
            else
            {
                HardDriveCollectionState = HardDriveCollectionState.Many;
            }
        }

        /// <summary>
        /// A null or empty id, or one that is not found, yields the first item, or null when the
        /// list is empty. SingleOrDefault throws if two items share the id, which AddDrive's
        /// duplicate check avoids.
        /// </summary>
        private HardDriveHealthMonitorItemViewModel Selector(string driveId)
        {
            if (!string.IsNullOrEmpty(driveId))
            {
                var selectedElement = HardDriveCollection.SingleOrDefault(s => driveId == s.DriveId);
                if (selectedElement != null) return selectedElement;
            }

            return HardDriveCollection.FirstOrDefault();
        }

        private void OnDriveDisconnected(string driveId)
        {
            // Disconnect events that arrive while scan is disabled are dropped, not queued.
            if (_isScanEnabled) InUiAsync(() => RemoveDrive(driveId));
        }

        private void OnDriveCacheChanged(DriveCacheState cachestate)
        {
            Trace.TraceInformation($"{nameof(OnDriveCacheChanged)}: {cachestate}");

            if (_isScanEnabled) InUiAsync(() => RequestData(cachestate));
        }

        private void RemoveDrive(string driveId)
        {
            Guard.ArgumentIsNotNull(driveId, nameof(driveId));

            Trace.TraceInformation($"Removing harddrive with id: {driveId}");

            // An unknown id is ignored, leaving selection and state untouched.
            var removeDriveItem = HardDriveCollection.SingleOrDefault(s => s.DriveId == driveId);
            if (removeDriveItem != null)
            {
                HardDriveCollection.Remove(removeDriveItem);

                Trace.TraceInformation($"Drive with id {driveId} has been removed");

                // If the removed drive was the selected one, _driveId still names it, so Selector
                // falls back to the first remaining item. The setter then overwrites _driveId with
                // that item's id. If the list becomes empty, the selection is null and _driveId
                // keeps the removed id.
                SelectedHardDrive = Selector(_driveId);
                UpdateHardDriveCollectionState();
            }
        }

        private void OnDriveConnected(DriveHealthInformation drive)
        {
            if (_isScanEnabled) InUiAsync(() => AddDrive(drive));
        }

        private void AddDrive(DriveHealthInformation driveDescription)
        {
            Guard.ArgumentIsNotNull(driveDescription, nameof(driveDescription));

            Trace.TraceInformation($"Adding harddrive with id: {driveDescription.Id}");

            // Connect events for a drive already listed are ignored with a warning.
            if (HardDriveCollection.Contains(s => s.DriveId == driveDescription.Id))
            {
                Trace.TraceWarning($"HardDriveCollection already contains harddrive with id: {driveDescription.Id}");
                return;
            }

            var newItem = new HardDriveHealthMonitorItemViewModel(_viewNavigator, _urlProvider, DriveHealthMonitor, driveDescription, _uiEventSender, _kisUiEventStatisticsContextProvider);
            HardDriveCollection.Add(newItem);

            // A newly connected drive becomes selected only if it matches _driveId, or if it is
            // the first item and no match exists. For example, a drive that disconnected and left
            // the list empty is reselected when it reconnects.
            SelectedHardDrive = Selector(_driveId);
            UpdateHardDriveCollectionState();
        }

        private void RemoveObsoleteDrives(IList<DriveHealthInformation> newDrives)
        {
            // The reported ids go into a set so each existing item is checked with a single
            // lookup.
            var drives = newDrives.Select(driveDescription => driveDescription.Id).ToHashSet();

            // The collection is copied first because removing items while enumerating it directly
            // would break the enumeration.
            var addedDrives = HardDriveCollection.ToArray();
            foreach (var driveHealthMonitorItemViewModel in addedDrives)
            {
                if (!drives.Contains(driveHealthMonitorItemViewModel.DriveId)) 
                {
                    HardDriveCollection.Remove(driveHealthMonitorItemViewModel);
                }
            }
        }

        private void AddOrUpdateDrives(IList<DriveHealthInformation> newDrives)
        {
            // A fresh item view model is built for every reported drive and matched to an existing
            // entry by DriveId.
            foreach (var driveDescription in newDrives)
            {
                HardDriveCollection.ReplaceFirstOrAdd(
                    driveItem => driveItem.DriveId == driveDescription.Id,
                    new HardDriveHealthMonitorItemViewModel(_viewNavigator, _urlProvider, DriveHealthMonitor, driveDescription, _uiEventSender, _kisUiEventStatisticsContextProvider));
            }
        }

        /// <summary>
        /// The lazy-getter pattern stores only non-null results, so while the feature is
        /// unavailable every access calls the provider again.
        /// </summary>
        private IDriveHealthMonitor DriveHealthMonitor => _driveHealthMonitor ?? (_driveHealthMonitor = _driveHealthMonitorProvider());
        private DriveHealthMonitorEventsSubscription DriveHealthMonitorSubscription => _driveHealthMonitorSubscription ?? (_driveHealthMonitorSubscription = _driveHealthMonitorSubscriptionProvider());
        private HardDriveMonitorScanSettings HardDriveScanSettings => _hardDriveScanSettings ?? (_hardDriveScanSettings = _hardDriveScanSettingsProvider());
    }
}
