/*
 * Nested recommended-feature states decide whether a product feature counts as configured and
 * supply the action that turns it on. The patch-management and PC speed-up states build their
 * settings through an OptionalService that has _feature.IsAvailable as its condition. They
 * subscribe to the settings' Changed events so UpdateFeatureState reruns on every change, and they
 * unsubscribe in OnDispose. The two password states derive their configuration from the statistics
 * provider instead. The large-files state only fills the two hooks its disk-space base asks for,
 * and the intrusion-prevention helper switches on the HIPS settings directly.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Services.ProductFeatures;
using NorveVia.Kis.UI.RescueCenter.Services.Settings;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Views.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.AntivirusCommon.AsDevice;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Events;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Extensions;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using EventArgs = System.EventArgs;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider,
        IRecommendedFeatureStatesFactory
    {
        private sealed partial class PatchManagementRecommendedFeatureState :
            NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Binds the base to ProductFeature_AppUpdater. UpdateFeatureState runs last, after
            /// _settingsProvider is assigned, so the initial state can read the settings.
            /// </summary>
            public PatchManagementRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager,
                ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(
                viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature
                    .ProductFeature_AppUpdater, originalFeatureConfiguration)
            {
                _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);
                // settingsManager is only checked here, not stored, because the factory closure
                // below captures it directly.
                Guard.ArgumentIsNotNull(settingsManager);
                // The factory takes both settings objects from settingsManager and hands them out
                // together as one AppUpdaterSettings.
                _settingsProvider = new OptionalService<AppUpdaterSettings>(() => _feature.IsAvailable,
                    () =>
                    {
                        var productSettings = settingsManager.ProductSettings;
                        var patchManagementSettings = settingsManager.PatchManagementSettings;

                        // Both objects are put into bulk-apply mode before use; GetMainAction then
                        // applies them together through one aggregate from _settingsApplier.
                        productSettings.IsBulkApply = true;
                        patchManagementSettings.IsBulkApply = true;
                        // Both objects are watched, so a change to either one recomputes the
                        // state. The dispose action captures the same local instances, so it
                        // detaches exactly the handlers attached here.
                        productSettings.Changed += OnSettingsChanged;
                        patchManagementSettings.Changed += OnSettingsChanged;
                        _clearSubscription = Disposable.Create(() =>
                        {
                            productSettings.Changed -= OnSettingsChanged;
                            patchManagementSettings.Changed -= OnSettingsChanged;
                        });
                        return new AppUpdaterSettings {ProductSettings = productSettings, PatchManagementSettings = patchManagementSettings};
                    });
                UpdateFeatureState();
            }

            /// <summary>
            /// Configured needs both flags. For example, Enabled true with
            /// EnablePatchManagementBackgroundScan false gives NotConfigured. When the provider
            /// yields no settings, the result is NotApplicable.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                return _settingsProvider
                    .ToOption()
                    .LiftToNullable(settings =>
                        settings.PatchManagementSettings.Enabled && settings.ProductSettings.GetSettings().EnablePatchManagementBackgroundScan
                            ? ConfigurationState.Configured
                            : ConfigurationState.NotConfigured)
                    .GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            /// <summary>
            /// The returned delegate checks IsAvailableAndNotBlocked only when it is invoked, not
            /// when it is built. If the check fails or no settings exist, it only traces a warning
            /// and changes nothing.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                return () => _settingsProvider
                    .ToOption()
                    .If(_ => _feature.IsAvailableAndNotBlocked())
                    .Do(settings =>
                    {
                        TraceInformation(@"Try to turn on");

                        // These are the same two flags GetConfigurationState reads.
                        settings.PatchManagementSettings.Enabled = true;
                        settings.ProductSettings.Apply(c => c.EnablePatchManagementBackgroundScan = true);

                        // Both settings objects go into a single aggregate and are applied by one
                        // ApplySettings call.
                        _settingsApplier
                            .MakeAggregateBuilder()
                            .AddSettings(settings.ProductSettings)
                            .AddSettings(settings.PatchManagementSettings)
                            .Build()
                            .ApplySettings();
                    }).Otherwise(() =>
                        TraceWarning(@"Unexpected call"));
            }

            protected override void OnDispose()
            {
                // The null-conditional is needed because _clearSubscription is assigned only
                // inside the settings factory.
                _clearSubscription?.Dispose();
            }

            private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
        }

        /// <summary>
        /// Uses ProductFeature_Zalsalio and takes its configuration from the password statistics
        /// rather than from settings.
        /// </summary>
        private sealed class PasswordManagerRecommendedFeatureState :
            ZalsalioStatisticsRelatedRecommendedFeatureState
        {
            public PasswordManagerRecommendedFeatureState(FeatureCardInfoMapper featureCardInfoMapper,
                IViewNavigator viewNavigator,
                ZalsalioStatisticsProvider zalsalioStatisticsProvider, IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) :
                base(featureCardInfoMapper, viewNavigator, zalsalioStatisticsProvider, productFeaturesProvider,
                    protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_Zalsalio, originalFeatureConfiguration)
            {
                UpdateFeatureState();
            }

            /// <summary>
            /// A null result means not applicable. When the storage is not unlocked, the result is
            /// true only if State is already UnlockRequired. On Success, any nonzero TotalCount
            /// counts as configured. Every other status gives false.
            /// </summary>
            protected override bool? IsConfigured(ZalsalioStatisticsProvider statisticsProvider)
            {
                var passwordStatistics = statisticsProvider.PasswordStatistics;
                TraceInformation($@"PasswordStatistics status - {passwordStatistics.Status}");
                return passwordStatistics.Status switch
                {
                    StatisticsStatus.ZalsalioSharingNotSupported => null,// Not applicable
                    StatisticsStatus.ZalsalioNotUnlocked => State == FeatureState.UnlockRequired,
                    StatisticsStatus.Success => passwordStatistics.Statistics.TotalCount != 0,
                    _ => false
                };
            }

            /// <summary>
            /// Prefers the Zalsalio tile's navigation when that tile reports visible. Otherwise it
            /// falls back to the base action.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                var type = FeatureCardTileType.Zalsalio;
                if (_featureCardInfoMapper.GetFeatureCardVisibilityProvider(type).IsVisible(true))
                {
                    TraceInformation($@"Trying to navigate to {type} tile");
                    return _featureCardInfoMapper.GetNavigationAction(type);
                }

                TraceInformation($@"{type} tile is not visible");
                return base.GetMainAction(viewNavigator);
            }

            protected override FeatureCardTileType FeatureCardType => FeatureCardTileType.PasswordManager;
        }
        /// <summary>
        /// Uses ProductFeature_ZalsalioPasswordChecker with the same statistics source as the
        /// password manager state, but with a stricter Success rule.
        /// </summary>
        private sealed class PasswordSafetyStatusRecommendedFeatureState :
            ZalsalioStatisticsRelatedRecommendedFeatureState
        {
            public PasswordSafetyStatusRecommendedFeatureState(FeatureCardInfoMapper featureCardInfoMapper,
                IViewNavigator viewNavigator, ZalsalioStatisticsProvider zalsalioStatisticsProvider,
                IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) :
                base(featureCardInfoMapper, viewNavigator, zalsalioStatisticsProvider, productFeaturesProvider,
                    protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_ZalsalioPasswordChecker, originalFeatureConfiguration)
            {
                UpdateFeatureState();
            }

            /// <summary>
            /// On Success, both conditions must hold: there are passwords and none are weak. For
            /// example, 10 passwords with 2 weak gives false, and 10 with 0 weak gives true. If
            /// PasswordCheckStatistics has no value, GetValueOrDefault yields false, so the result
            /// is false.
            /// </summary>
            protected override bool? IsConfigured(ZalsalioStatisticsProvider statisticsProvider)
            {
                var passwordStatistics = statisticsProvider.PasswordStatistics;
                TraceInformation($@"PasswordStatistics status - {passwordStatistics.Status}");
                return passwordStatistics.Status switch
                {
                    StatisticsStatus.ZalsalioSharingNotSupported => null,// Not applicable
                    StatisticsStatus.ZalsalioNotUnlocked => State == FeatureState.UnlockRequired,
                    StatisticsStatus.Success => passwordStatistics.Statistics.TotalCount > 0 && passwordStatistics.Statistics.PasswordCheckStatistics
                        .LiftToNullable(checkStatistics => checkStatistics.WeakCount == 0).GetValueOrDefault(),
                    _ => false
                };
            }
            protected override FeatureCardTileType FeatureCardType => FeatureCardTileType.PasswordManager;
        }

        private sealed partial class IntrusionPreventionRecommendedFeatureState
            : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Does nothing when _hipsSettings has no value. Otherwise it sets Enabled and calls
            /// ApplyChanges on that settings object at once, without going through the aggregate
            /// applier.
            /// </summary>
            private void TurnOnIntrusionPrevention() => _hipsSettings.ToOption().Do(settings =>
            {
                settings.Enabled = true;
                settings.ApplyChanges();
            });
        }

        /// <summary>
        /// Binds the disk-space base to ProductFeature_FilesFinder; this class only supplies the
        /// two hooks below.
        /// </summary>
        private sealed class LargeFilesRecommendedFeatureState :
            PerformanceToolsDiskSpaceSettingsRelatedRecommendedFeatureState
        {
            public LargeFilesRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager,
                ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) :
                base(viewNavigator, settingsManager, settingsApplier, productFeaturesProvider, protectionLevelProvider,
                    promoModeSelector, ProductFeature.ProductFeature_FilesFinder, originalFeatureConfiguration)
            {
            }

            protected override void TurnOnSettings(DiskSpaceNotificationSettings diskSpaceNotificationSettings)
            {
                // This is the same flag IsConfigured reads, so a successful turn-on makes the
                // state read as configured.
                diskSpaceNotificationSettings.IsLargeFilesAutoScanEnabled = true;
            }

            protected override bool IsConfigured(DiskSpaceNotificationSettings settings) => settings.IsLargeFilesAutoScanEnabled;
        }

        private sealed partial class PCSpeedUpRecommendedFeatureState :
            NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Binds the base to ProductFeature_PcSpeedUp and, like the patch-management state,
            /// calls UpdateFeatureState only after the provider is set.
            /// </summary>
            public PCSpeedUpRecommendedFeatureState(IViewNavigator viewNavigator,
                ISettingsManager settingsManager, ISettingsApplier settingsApplier,
                IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) :
                base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature
                    .ProductFeature_PcSpeedUp, originalFeatureConfiguration)
            {
                _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);
                // The factory returns the SpeedUpComputerSettings controller itself. It attaches
                // the change handler, and the stored dispose action detaches it from the same
                // instance.
                _settingsProvider = new OptionalService<UserNotificationSettingsController>(() => _feature.IsAvailable,
                    () =>
                    {
                        var speedUpComputerSettings = settingsManager.SpeedUpComputerSettings;
                        speedUpComputerSettings.Changed += OnSpeedUpComputerSettingsChanged;
                        _clearSubscription = Disposable.Create(() => speedUpComputerSettings.Changed -= OnSpeedUpComputerSettingsChanged);
                        return speedUpComputerSettings;
                    });
                UpdateFeatureState();
            }

            /// <summary>
            /// Configured exactly when IsAutoPerfScanEnabled is set. The result is NotApplicable
            /// when the provider yields no controller.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                return _settingsProvider
                    .ToOption()
                    .LiftToNullable(settingsController => settingsController.GetSettings().IsAutoPerfScanEnabled
                        ? ConfigurationState.Configured
                        : ConfigurationState.NotConfigured)
                    .GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                // The availability check happens when the action runs. If the feature is
                // unavailable or blocked, the action only traces a warning.
                return () => _settingsProvider
                    .ToOption()
                    .If(_ => _feature.IsAvailableAndNotBlocked())
                    .Do(settingsController =>
                    {
                        TraceInformation(@"Try to turn on");

                        // The flag is changed on the controller's settings, and then the whole
                        // controller is added to the aggregate, so ApplySettings carries the
                        // change.
                        var builder = _settingsApplier.MakeAggregateBuilder();
                        settingsController.GetSettings().IsAutoPerfScanEnabled = true;
                        builder
                            .AddSettings(settingsController)
                            .Build()
                            .ApplySettings();
                    }).Otherwise(() =>
                        TraceWarning(@"Unexpected call"));
            }

            protected override void OnDispose()
            {
                // The null-conditional is needed because _clearSubscription is set only once the
                // settings factory has run.
                _clearSubscription?.Dispose();
            }

            private void OnSpeedUpComputerSettingsChanged(object sender, EventArgs e) =>
                UpdateFeatureState();
        }
    }
}
