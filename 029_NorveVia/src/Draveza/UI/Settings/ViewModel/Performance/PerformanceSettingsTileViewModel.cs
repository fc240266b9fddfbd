/*
 * Computes the configuration state of four groups on a performance settings tile (performance
 * options, hard drive health scan, debug information, and clean-and-speed auto scans) from cached
 * settings snapshots. The constructor looks up two product features and takes a snapshot of the
 * application settings. Only when the performance tools feature is available does it also snapshot
 * four more controllers, so those fields may stay null and every read of them is null-conditional.
 * Each controller's Changed event replaces its snapshot and raises change notification for all
 * properties, so bindings recompute every state from the latest snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Weak;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;

namespace NorveVia.Kis.UI.Settings.ViewModel.Performance
{
    /// <summary>
    /// Represents the settings tile of the performance module.
    /// </summary>
    public sealed class PerformanceSettingsTileViewModel : SettingsTileViewModel
    {
        /// <summary>
        /// The product type
        /// </summary>
        private readonly ProductType _productType;

        /// <summary>
        /// The application setting's adapter.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController;

        /// <summary>
        /// The user notifications setting's adapter.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.UserNotificationSettingsController _userNotificationSettingsController;

        /// <summary>
        /// The quick startup notifications setting's adapter.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.QuickStartupNotificationSettingsController _quickStartupSettingsController;

        /// <summary>
        /// The disk space notifications setting's adapter.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.DiskSpaceNotificationSettingsController _diskSpaceNotificationSettingsController;

        /// <summary>
        /// The unwanted products settings' adapter.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.UnwantedProductScanSettingsController _unwantedProductScanSettingsController;

        /// <summary>
        /// The application setting.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings _applicationSettings;

        /// <summary>
        /// The user notifications setting.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Eka.PerformanceTools.UserNotificationSettings _userNotificationSettings;

        /// <summary>
        /// The quick startup notifications setting.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Eka.PerformanceTools.QuickStartupNotificationSettings _quickStartupSettings;

        /// <summary>
        /// The disk space notifications setting.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Eka.PerformanceTools.DiskSpaceNotificationSettings _diskSpaceNotificationSettings;

        /// <summary>
        /// The unwanted products settings.
        /// </summary>
        private UnwantedProductScanSettings _unwantedProductScanSettings;

        /// <summary>
        /// The HDD health support feature settings.
        /// </summary>
        private readonly IProductFeature _hardDriveFeatureOpt;

        /// <summary>
        /// The performance tools feature settings.
        /// </summary>
        private readonly IProductFeature _perfToolsFeatureOpt;

        /// <summary>
        /// Initializes new instance of <see cref="PerformanceSettingsTileViewModel"/>
        /// </summary>
        public PerformanceSettingsTileViewModel(
            SettingsTile settingsType,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            ProductType productType,
            IViewNavigator viewNavigator,
            ITracer tracer)
            : base(settingsType, viewNavigator.EnsureArgumentIsNotNull(null, nameof(viewNavigator)).ShowPerformanceSettingsPage, tracer)
        {
            // Both dependencies are checked here; viewNavigator is already checked in the
            // base-constructor argument, where its ShowPerformanceSettingsPage is passed as the
            // tile's action.
            settingsManager.ArgumentIsNotNull(null, nameof(settingsManager));
            productFeaturesProvider.ArgumentIsNotNull(null, nameof(productFeaturesProvider));

            _productType = productType;
            // Either lookup may yield null, and the state properties treat a null feature
            // differently from one whose IsAvailable is false: only the latter produces
            // Unavailable.
            _hardDriveFeatureOpt = productFeaturesProvider.GetFeatureById(FeatureId.HardDriveHealthMonitor);
            _perfToolsFeatureOpt = productFeaturesProvider.GetFeatureById(FeatureId.PerformanceTools);

            _applicationSettingsController = settingsManager.ApplicationSettings;
            // The snapshot is read before subscribing, so every property has a value to work from
            // even if Changed never fires.
            _applicationSettings = _applicationSettingsController.GetSettings();

            // The second delegate detaches the wrapped handler from Changed, so the subscription
            // is made through the wrapper rather than with a direct reference to this instance.
            _applicationSettingsController.Changed += WeakEventHandler.Wrap(
                OnApplicationSettingsChanged,
                eh => _applicationSettingsController.Changed -= eh);

            // When the performance tools feature is null or unavailable, this block is skipped and
            // the four controllers and their snapshots keep their default null values.
            if (_perfToolsFeatureOpt?.IsAvailable == true)
            {
                // These four handlers are attached only inside this block, so when they run their
                // controller fields are always set.
                _userNotificationSettingsController = settingsManager.SpeedUpComputerSettings;
                _userNotificationSettings = _userNotificationSettingsController.GetSettings();

                _userNotificationSettingsController.Changed += WeakEventHandler.Wrap(
                    OnUserNotificationSettingsChanged,
                    eh => _userNotificationSettingsController.Changed -= eh);

                _quickStartupSettingsController = settingsManager.QuickStartupSettings;
                _quickStartupSettings = _quickStartupSettingsController.GetSettings();

                _quickStartupSettingsController.Changed += WeakEventHandler.Wrap(
                    OnQuickStartupNotificationSettingsChanged,
                    eh => _quickStartupSettingsController.Changed -= eh);

                _diskSpaceNotificationSettingsController = settingsManager.DiskSpaceNotificationSettings;
                _diskSpaceNotificationSettings = _diskSpaceNotificationSettingsController.GetSettings();

                _diskSpaceNotificationSettingsController.Changed += WeakEventHandler.Wrap(
                    OnDiskSpaceNotificationSettingsChanged,
                    eh => _diskSpaceNotificationSettingsController.Changed -= eh);

                _unwantedProductScanSettingsController = settingsManager.UnwantedProductScanSettings;
                _unwantedProductScanSettings = _unwantedProductScanSettingsController.GetSettings();

                _unwantedProductScanSettingsController.Changed += WeakEventHandler.Wrap(
                    OnUnwantedProductScanSettingsChanged,
                    eh => _unwantedProductScanSettingsController.Changed -= eh);
            }
        }

        /// <summary>
        /// Gets current instance
        /// </summary>
        public PerformanceSettingsTileViewModel Self => this;

        /// <summary>
        /// Gets calculated state of mentioned feature.
        /// </summary>
        public PerformanceFeatureState IsPerformanceConfigured =>
            _applicationSettings.Performance.EnableBatterySafeMode.Value && _applicationSettings.Performance.EnableGamingMode.Value
                && _applicationSettings.Performance.ConcedeResources.Value && _applicationSettings.OperatingMode.RunAtSystemStartup.Value && IsDndModeConfigured()
            ? PerformanceFeatureState.Configured
            : PerformanceFeatureState.NotConfigured;

        /// <summary>
        /// Gets calculated state of mentioned feature.
        /// </summary>
        public PerformanceFeatureState IsHardDriveScanConfigured
        {
            // The checks run on each read, so the result tracks both the feature's current
            // IsAvailable and the latest application settings snapshot.
            get
            {
                // Unavailable is reported only for a feature object that exists and reports
                // IsAvailable as false; a missing feature falls through to the next check.
                if (_hardDriveFeatureOpt != null && _hardDriveFeatureOpt.IsAvailable == false)
                {
                    return PerformanceFeatureState.Unavailable;
                }

                // A null or unavailable feature makes the left operand true, giving Configured
                // without reading the setting. For example, with no hard drive feature the result
                // is Configured; with an available feature and EnableHardDriveHealthScan false it
                // is NotConfigured.
                return _hardDriveFeatureOpt?.IsAvailable != true || _applicationSettings.Performance.EnableHardDriveHealthScan.Value
                    ? PerformanceFeatureState.Configured
                    : PerformanceFeatureState.NotConfigured;
            }
        }

        /// <summary>
        /// Gets calculated state of mentioned feature.
        /// </summary>
        public PerformanceFeatureState IsDebugConfigured =>
            _applicationSettings.DebugInformation.EnableDumpWriting.Value && _applicationSettings.DebugInformation.EnableSensitiveFilesProtection.Value
            ? PerformanceFeatureState.Configured
            : PerformanceFeatureState.NotConfigured;

        /// <summary>
        /// Gets calculated state of mentioned feature.
        /// </summary>
        public PerformanceFeatureState IsCleanAndSpeedConfigured
        {
            // Like the hard drive state, this is recomputed on each read from the current feature
            // and the snapshots last stored by the Changed handlers.
            get
            {
                // As with the hard drive state, a null feature does not yield Unavailable here; it
                // continues to the checks below.
                if (_perfToolsFeatureOpt != null && _perfToolsFeatureOpt.IsAvailable == false)
                {
                    return PerformanceFeatureState.Unavailable;
                }

                // All five conditions must hold, and a null snapshot counts as false. With a null
                // performance tools feature the snapshots were never read, so
                // _quickStartupSettings is null and the result is NotConfigured.
                // IsAutoPerfScanConfigured returns true when the feature is not available, but
                // past the check above that happens only for a null feature, which already fails
                // here.
                return _quickStartupSettings?.IsAutoScanEnabled == true
                       && IsAutoPerfScanConfigured()
                       && _diskSpaceNotificationSettings?.IsDuplicateFilesAutoScanEnabled == true
                       && _diskSpaceNotificationSettings?.IsLargeFilesAutoScanEnabled == true
                       && _unwantedProductScanSettings?.IsAutoScanEnabled == true
                    ? PerformanceFeatureState.Configured
                    : PerformanceFeatureState.NotConfigured;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any feature settings is on
        /// </summary>
        public bool IsAnyConfigured => AvailableFeatures().Any(f => f);

        /// <summary>
        /// Gets a value indicating whether any feature settings is off
        /// </summary>
        public bool IsAnyNotConfigured => AvailableFeatures().Any(f => f == false);

        /// <summary>
        /// Checks if DND mode is configured
        /// </summary>
        private bool IsDndModeConfigured() =>
            _productType.In(ProductType.KtsPersOne, ProductType.Kts)
            || _applicationSettings.Performance.EnableDndMode.Value;

        /// <summary>
        /// Checks if Auto performance scan is configured
        /// </summary>
        private bool IsAutoPerfScanConfigured() =>
            _perfToolsFeatureOpt?.IsAvailable == true ? _userNotificationSettings?.IsAutoPerfScanEnabled == true : true;

        /// <summary>
        /// Gets a sequence of feature settings availability
        /// </summary>
        private IEnumerable<bool> AvailableFeatures()
        {
            // The array evaluates all four state getters eagerly on each call, and Unavailable
            // entries are dropped before mapping to a bool. IsPerformanceConfigured and
            // IsDebugConfigured never return Unavailable, so the sequence always has two to four
            // items. For example, with performance tools unavailable and the other three
            // Configured, it yields three true values: IsAnyConfigured is true and
            // IsAnyNotConfigured is false.
            return new[]
                {
                    IsCleanAndSpeedConfigured,
                    IsPerformanceConfigured,
                    IsHardDriveScanConfigured,
                    IsDebugConfigured
                }
                .Where(f => f != PerformanceFeatureState.Unavailable)
                .Select(f => f == PerformanceFeatureState.Configured);
        }

        /// <summary>
        /// Handles the <see cref="NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings"/> changed event.
        /// </summary>
        [UsedImplicitly]
        private void OnApplicationSettingsChanged(object sender, EventArgs e)
        {
            // The snapshot is replaced before notifying, so bindings that react to the
            // notification read the new values.
            _applicationSettings = _applicationSettingsController.GetSettings();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Handles the <see cref="NorveVia.Platform.NativeInterop.Eka.PerformanceTools.UserNotificationSettings"/> changed event of <see cref="NorveVia.UI.Platform.Services.Settings.UserNotificationSettingsController"/>.
        /// </summary>
        [UsedImplicitly]
        private void OnUserNotificationSettingsChanged(object sender, EventArgs e)
        {
            // Replacing this snapshot can change IsCleanAndSpeedConfigured through
            // IsAutoPerfScanConfigured, and therefore the two summary flags.
            _userNotificationSettings = _userNotificationSettingsController.GetSettings();

            // Every property is re-raised instead of a single name, because the summary flags are
            // derived from all four states.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Handles the <see cref="NorveVia.Platform.NativeInterop.Eka.PerformanceTools.QuickStartupNotificationSettings"/> changed event of <see cref="NorveVia.UI.Platform.Services.Settings.QuickStartupNotificationSettingsController"/>.
        /// </summary>
        [UsedImplicitly]
        private void OnQuickStartupNotificationSettingsChanged(object sender, EventArgs e)
        {
            // This snapshot feeds the IsAutoScanEnabled condition of IsCleanAndSpeedConfigured.
            _quickStartupSettings = _quickStartupSettingsController.GetSettings();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Handles the <see cref="NorveVia.Platform.NativeInterop.Eka.PerformanceTools.DiskSpaceNotificationSettings"/> changed event of <see cref="NorveVia.UI.Platform.Services.Settings.DiskSpaceNotificationSettingsController"/>.
        /// </summary>
        [UsedImplicitly]
        private void OnDiskSpaceNotificationSettingsChanged(object sender, EventArgs e)
        {
            // This one snapshot supplies two conditions of IsCleanAndSpeedConfigured: duplicate
            // files and large files auto scan.
            _diskSpaceNotificationSettings = _diskSpaceNotificationSettingsController.GetSettings();

            // Notification follows the assignment, so dependent properties read the refreshed disk
            // space snapshot.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Handles the <see cref="NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.UnwantedProductScanSettings"/> changed event of <see cref="NorveVia.UI.Platform.Services.Settings.UnwantedProductScanSettingsController"/>.
        /// </summary>
        [UsedImplicitly]
        private void OnUnwantedProductScanSettingsChanged(object sender, EventArgs e)
        {
            // This snapshot supplies the final IsAutoScanEnabled condition of
            // IsCleanAndSpeedConfigured.
            _unwantedProductScanSettings = _unwantedProductScanSettingsController.GetSettings();

            // As in the other handlers, notification follows the assignment, so every state and
            // both summary flags are recomputed with the new values.
            RaiseAllPropertiesChanged();
        }
    }
}
