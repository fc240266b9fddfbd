/*
 * Drives the dashboard tile for speeding up computer launch, exposing a Running, Stopped or
 * Blocked status, a launch command and a settings command. The status is computed in
 * UpdateTileServiceStatus from three inputs: the performance tools feature's availability and
 * block state, the protection level's limited state, and the quick startup auto-scan setting.
 * Changes to any of those inputs re-run the computation, and the status setter notifies bindings
 * and re-evaluates whether the launch command can execute. The launch command is chosen once at
 * construction: in promo mode it opens the extend-protection promo, otherwise it opens the page
 * and is disabled while blocked.
 */
using NorveVia.UI.Common.Log;
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Events;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using PlatformIPlatformSettingsManager = NorveVia.Platform.UI.Shell.Services.IPlatformSettingsManager;
using PlatformFeatureId = NorveVia.Platform.UI.Shell.Services.FeatureId;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
    [UiEventStatistics(Send = Send.Platform, Identifier = "QuickStartup")]
    public sealed class SpeedUpComputerLaunchViewModel : BaseViewModel, ICommandTechnicalIdModifier
    {
        private readonly IProtectionLevelProvider _protectionLevelProvider;
        private readonly IProductFeature _feature;
        private readonly FeaturePromoModeSelector _promoModeSelector;
        private readonly DelegateCommand _launchCommand;
        private TileServiceStatus _tileServiceStatus;
        private QuickStartupNotificationSettingsController _quickStartupNotificationSettingsController;

        public SpeedUpComputerLaunchViewModel(
            IProductFeaturesProvider featuresProvider,
            FeaturePromoModeSelector promoModeSelector,
            ViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            IProtectionLevelProvider protectionLevelProvider,
            PurchaseScenarioHolder purchaseScenarioHolder)
            : base(TraceComponents.PerformanceTools)
        {
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);

            _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
            _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider);
            // The feature fetched here is used throughout: IsInPromoMode uses its Id,
            // UpdateTileServiceStatus uses its state, and its change event triggers recomputation.
            _feature = featuresProvider.GetFeatureById(PlatformFeatureId.PerformanceTools);

            // Deferred so that a purchase scenario is created only when the promo command actually
            // runs, and a fresh one is created on each execution.
            Func<PurchaseScenario> purchaseScenarioCreatorFunc = () =>
            PurchaseScenarioTypes.CreateExtendProtectionScenarioForFeatureTile(
                purchaseScenarioHolder,
                FeatureCardTileType.SpeedUpComputerLaunch);

            // IsInPromoMode is read only here for the command choice, so a later switch in or out
            // of promo mode does not swap this command. IsBlocked and the technical id flag do
            // re-read it on every call.
            _launchCommand = IsInPromoMode
                ? new DelegateCommand(() => viewNavigator.ShowExtendProtectionPromo(purchaseScenarioCreatorFunc()))
                : new DelegateCommand(() => viewNavigator.ShowSpeedUpComputerLaunch(EmptyPurchaseScenario.Instance), () => !IsBlocked);

            // The cast requires the injected settings manager to also implement the platform
            // settings interface; otherwise it throws InvalidCastException and construction fails.
            _quickStartupNotificationSettingsController = ((PlatformIPlatformSettingsManager)settingsManager).QuickStartupSettings;

            ShowSettingsCommand = new DelegateCommand(() => viewNavigator.ShowPerformanceSettingsPage());

            // Must run after _launchCommand and the settings controller are assigned, because the
            // status setter calls RaiseCanExecuteChanged and the computation reads the auto-scan
            // setting. It also sets the initial status before any event can arrive.
            UpdateTileServiceStatus();
            SubscribeOnProtectionLevelChanged(_protectionLevelProvider, OnProtectionLevelChanged);
            _feature.AddWeakHandled(OnFeatureChanged);
            SubscribeQuickStartupNotificationSettingsChangedEvents(_quickStartupNotificationSettingsController, OnQuickStartupNotificationSettingsChanged);
        }

        public ICommand LaunchCommand => _launchCommand;

        public ICommand ShowSettingsCommand { get; }

        public TileServiceStatus TileServiceStatus
        {
            get => _tileServiceStatus;
            private set
            {
                if (value == _tileServiceStatus)
                {
                    return;
                }
                _tileServiceStatus = value;
                // IsBlocked is derived from the status, so it is notified together with it.
                RaisePropertyChanged(nameof(TileServiceStatus), nameof(IsBlocked));

                // The page-opening command's CanExecute reads IsBlocked, so it must be re-queried
                // on each status change.
                _launchCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Promo mode overrides blocking: with status Blocked and promo mode on, this returns
        /// false, so the tile is not shown as blocked.
        /// </summary>
        public bool IsBlocked => !IsInPromoMode && TileServiceStatus == TileServiceStatus.Blocked;

        public bool IsInPromoMode =>
            _promoModeSelector.IsPromoModeWithoutAccess(_feature.Id, FeatureCardTileType.SpeedUpComputerLaunch);

        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(
            NorveVia.UI.Core.Statistic.CommandInfo command,
            TechnicalIdBuilder builder)
        {
            // Reference comparison works because LaunchCommand always returns the same
            // _launchCommand instance. Other commands get no extra flag.
            if (ReferenceEquals(command.Command, LaunchCommand))
            {
                builder.AppendFlag("IsInPromoMode", IsInPromoMode);
            }
        }

        private void OnFeatureChanged(object sender, EventArgs e)
        {
            Tracer.TraceDebug("SpeedUpComputerLaunchViewModel.OnFeatureChanged");
            UpdateTileServiceStatus();
        }

        private static void SubscribeQuickStartupNotificationSettingsChangedEvents(
            QuickStartupNotificationSettingsController quickStartupNotificationSettingsController,
            EventHandler onUserNotificationSettingsChanged)
        {
            // The wrapper is given a delegate that removes it from the event, so it can
            // unsubscribe itself.
            quickStartupNotificationSettingsController.Changed += WeakEventHandler.Wrap(
                onUserNotificationSettingsChanged,
                h => quickStartupNotificationSettingsController.Changed -= h);
        }

        private void OnQuickStartupNotificationSettingsChanged(object sender, EventArgs e) => UpdateTileServiceStatus();

        private static void SubscribeOnProtectionLevelChanged(
            IProtectionLevelProvider protectionLevelProvider,
            EventHandler onProtectionLevelChanged)
        {
            protectionLevelProvider.ProtectionLevelChanged += WeakEventHandler.Wrap(
                onProtectionLevelChanged,
                h => protectionLevelProvider.ProtectionLevelChanged -= h);
        }

        private void OnProtectionLevelChanged(object sender, EventArgs e) => UpdateTileServiceStatus();

        private void UpdateTileServiceStatus()
        {
            TileServiceStatus oldStatus = TileServiceStatus;

            // Blocked if the feature is unavailable, blocked, or protection is limited. Otherwise
            // auto-scan decides: an available, unblocked, unlimited feature with auto-scan off
            // gives Stopped.
            TileServiceStatus =
                _feature.IsAvailable && !_feature.IsBlocked && !_protectionLevelProvider.IsInLimitedState
                    ? _quickStartupNotificationSettingsController.GetSettings().IsAutoScanEnabled
                    ? TileServiceStatus.Running
                    : TileServiceStatus.Stopped
                    : TileServiceStatus.Blocked;

            // Logged on every call, even when the new status equals the old one and the setter
            // raised nothing.
            Tracer.TraceInformation($"UpdateTileServiceStatus: TileServiceStatus: old={oldStatus} new={TileServiceStatus}");
        }
    }
}
