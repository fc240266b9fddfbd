/*
 * Holds several nested recommended-feature state classes, each of which decides whether one
 * product feature is already enabled, worth recommending or not applicable, and some of which also
 * supply the action a recommendation runs. The settings-backed states plug into base classes
 * through a pair of overrides: one switches a flag on and the other reads that same flag back.
 * Other states build an OptionalService whose factory subscribes to change events and stores the
 * matching unsubscription in _clearSubscription, which OnDispose later releases. Every change
 * handler simply calls UpdateFeatureState, so the displayed state is recomputed from current data
 * rather than patched incrementally.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Core;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
    {
        private sealed partial class BrowserPluginExtensionsRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Makes sure the plugin change event is hooked, then asks the provider for plugin
            /// info. Example: two browsers, one of which has the plugin installed, gives
            /// AlreadyEnabled. An empty list gives Recommended, because Any is false. A non-OK
            /// result code gives NotApplicable.
            /// </summary>
            private ConfigurationState GetBrowserPluginsConfigurationState(IBrowserPluginsInfoProvider browserInfoProvider)
            {
                // When the subscription source is absent, the Do body is skipped, so no change
                // event will refresh this state.
                _browserPluginsInfoEventsSubscription.ToOption()
                                .Do(subscription =>
                                {
                                    // CompareExchange stores the new disposable only if
                                    // _clearSubscription is still null and returns the previous
                                    // value. Only the first caller therefore sees null and
                                    // attaches the handler, and repeated state updates don't add
                                    // duplicate handlers.
                                    if (Interlocked.CompareExchange(ref this._clearSubscription,
                                                                    Disposables.Disposable.Create(() => subscription
                                                                                             .OnBrowserPluginsInfoChangedEvent -= OnBrowserPluginsInfoChangedEvent),
                                                                    null) == null)
                                    {
                                        subscription.OnBrowserPluginsInfoChangedEvent += OnBrowserPluginsInfoChangedEvent;
                                    }
                                });

                // The provider reports failure through its result code instead of throwing, so
                // info is used only after the OK check.
                var resultCode = browserInfoProvider.GetInfo(out var info);
                if (resultCode == ResultCode.EKA_RESULT_OK)
                {
                    TraceInformation($"BrowserPluginInfo: {info.Dump()}");
                    // The dump is traced before the decision so the plugin data that drove the
                    // chosen state appears in the log.
                    return info.Any(pluginInfo => pluginInfo.IsPluginInstalled) ? ConfigurationState.AlreadyEnabled : ConfigurationState.Recommended;
                }

                _tracer
                    .TraceError($"Browser plugins can not get info on update. Error - {resultCode}");
                // A failed query hides the recommendation instead of guessing whether the plugin
                // is installed.
                return ConfigurationState.NotApplicable;
            }

            /// <summary>
            /// Uses the same _clearSubscription guard as the method above, so whichever of the two
            /// runs first subscribes and the other leaves the handler alone.
            /// </summary>
            private void SubscribeToBrowserPluginsInfo(BrowserPluginsInfoEventsSubscription subscription)
            {
                if (Interlocked.CompareExchange(ref this._clearSubscription,
                                                Disposables.Disposable.Create(() => subscription
                                                                         .OnBrowserPluginsInfoChangedEvent -= OnBrowserPluginsInfoChangedEvent),
                                                null) == null)
                {
                    subscription.OnBrowserPluginsInfoChangedEvent += OnBrowserPluginsInfoChangedEvent;
                }
            }
        }

        private sealed partial class DndModeRecommendedFeatureState : ApplicationSettingsRelatedRecommendedFeatureStateBase
        {
            /// <summary>
            /// _productType must be assigned before UpdateFeatureState, because
            /// GetConfigurationState reads it during that call.
            /// </summary>
            public DndModeRecommendedFeatureState(ProductType productType, IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_DndMode, originalFeatureConfiguration)
            {
                _productType = productType;
                UpdateFeatureState();
            }

            protected override BaseRecommendedFeatureState.ConfigurationState GetConfigurationState()
            {
                // this feature is excluded for free version feature group,
                // we keep this feature in feature list and show it as not applicable.
                if (_productType.IsFreeVersion())
                {
                    return ConfigurationState.NotApplicable;
                }

                return base.GetConfigurationState();
            }

            /// <summary>
            /// Only sets the flag on the settings object passed in.
            /// </summary>
            protected override void TurnOnSettings(Settings applicationSettings)
            {
                applicationSettings.Performance.EnableDndMode.Value = true;
            }

            /// <summary>
            /// Reads the same flag that TurnOnSettings sets, so once the recommendation is applied
            /// it reports as applied.
            /// </summary>
            protected override bool IsSettingApplied(Settings settings) => settings.Performance.EnableDndMode.Value;
        }

        /// <summary>
        /// Disk-space-notification variant: the feature counts as configured when automatic
        /// duplicate-file scanning is switched on.
        /// </summary>
        private sealed class DuplicateFilesRecommendedFeatureState : PerformanceToolsDiskSpaceSettingsRelatedRecommendedFeatureState
        {
            public DuplicateFilesRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, settingsManager, settingsApplier, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_DuplicateFilesScan, originalFeatureConfiguration)
            {
            }

            /// <summary>
            /// Only sets the flag on the passed notification settings.
            /// </summary>
            protected override void TurnOnSettings(DiskSpaceNotificationSettings diskSpaceNotificationSettings)
            {
                diskSpaceNotificationSettings.IsDuplicateFilesAutoScanEnabled = true;
            }

            protected override bool IsConfigured(DiskSpaceNotificationSettings settings) => settings.IsDuplicateFilesAutoScanEnabled;
        }

        /// <summary>
        /// Relies entirely on the announcement-service base class for its state and only supplies
        /// the navigation action.
        /// </summary>
        private sealed class FileShreddedRecommendedFeatureState : RecommendationAnnouncementsServiceRelatedFeatureState
        {
            public FileShreddedRecommendedFeatureState(IViewNavigator viewNavigator, IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, recommendationAnnouncementsService, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_FileShredderBase, originalFeatureConfiguration)
            {
                UpdateFeatureState();
            }

            /// <summary>
            /// The action asserts that the feature is available and not blocked, then opens the
            /// shredder dialog with the empty purchase scenario, so no purchase flow is attached.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                return () =>
                {
                    Guard.Assert(_feature.IsAvailableAndNotBlocked());
                    viewNavigator.ShowFileShredderDialog(EmptyPurchaseScenario.Instance);
                };
            }
        }

        private sealed partial class GameModeRecommendedFeatureState : ApplicationSettingsRelatedRecommendedFeatureStateBase
        {
            /// <summary>
            /// Same structure as the DND mode state: _productType is set before the first
            /// UpdateFeatureState, which reads it.
            /// </summary>
            public GameModeRecommendedFeatureState(ProductType productType, IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_GameMode, originalFeatureConfiguration)
            {
                _productType = productType;
                UpdateFeatureState();
            }

            protected override BaseRecommendedFeatureState.ConfigurationState GetConfigurationState()
            {
                // this feature is excluded for free version feature group,
                // we keep this feature in feature list and show it as not applicable.
                if (_productType.IsFreeVersion())
                {
                    return ConfigurationState.NotApplicable;
                }

                return base.GetConfigurationState();
            }

            /// <summary>
            /// Sets the gaming-mode flag that IsSettingApplied reads back below.
            /// </summary>
            protected override void TurnOnSettings(Settings applicationSettings)
            {
                applicationSettings.Performance.EnableGamingMode.Value = true;
            }

            protected override bool IsSettingApplied(Settings settings) => settings.Performance.EnableGamingMode.Value;
        }

        private sealed class HardDriveHealthMonitorRecommendedFeatureState : ApplicationSettingsRelatedRecommendedFeatureStateBase
        {
            /// <summary>
            /// Plain settings-backed state. Its configuration follows the hard drive health scan
            /// flag with no product-type exception.
            /// </summary>
            public HardDriveHealthMonitorRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_HdHealth, originalFeatureConfiguration)
            {
                UpdateFeatureState();
            }

            protected override void TurnOnSettings(Settings applicationSettings)
            {
                applicationSettings.Performance.EnableHardDriveHealthScan.Value = true;
            }

            protected override bool IsSettingApplied(Settings settings) => settings.Performance.EnableHardDriveHealthScan.Value;
        }
        private sealed class IdentityProtectionWalletRecommendedFeatureState : ZalsalioStatisticsRelatedRecommendedFeatureState
        {
            public IdentityProtectionWalletRecommendedFeatureState(
                FeatureCardInfoMapper featureCardInfoMapper,
                IViewNavigator viewNavigator,
                ZalsalioStatisticsProvider zalsalioStatisticsProvider,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(
                    featureCardInfoMapper,
                    viewNavigator,
                    zalsalioStatisticsProvider,
                    productFeaturesProvider,
                    protectionLevelProvider,
                    promoModeSelector,
                    ProductFeature.ProductFeature_ZalsalioPasswords,
                    originalFeatureConfiguration)
            {
                UpdateFeatureState();
            }

            /// <summary>
            /// Returns a tri-state. Null means the sharing status is unsupported. When the store is
            /// locked, the answer comes from the current State, so a Disabled state counts as
            /// configured. On Success the answer is whether any documents are stored, for example
            /// TotalCount 3 gives true and 0 gives false. Every other status counts as not
            /// configured.
            /// </summary>
            protected override bool? IsConfigured(ZalsalioStatisticsProvider statisticsProvider)
            {
                DocumentStatisticsData info = statisticsProvider.DocumentStatistics;
                TraceInformation($"DocumentStatistics status - {info.Status}");
                return info.Status switch
                {
                    StatisticsStatus.ZalsalioSharingNotSupported => default(bool?),
                    StatisticsStatus.ZalsalioNotUnlocked => State == FeatureState.Disabled,
                    StatisticsStatus.Success => info.Statistics.TotalCount != 0,
                    _ => false
                };
            }

            /// <summary>
            /// The tile type this state reports for compromised password cards.
            /// </summary>
            protected override FeatureCardTileType FeatureCardType => FeatureCardTileType.FeatureCardTileType_ZalsalioPasswordsCompromised;
        }
        private sealed partial class IdentityTheftCheckRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Wires three refresh sources (premium availability, phone-number settings and
            /// compromised-account storage events) to UpdateFeatureState. The last two are attached
            /// only inside the OptionalService factory.
            /// </summary>
            public IdentityTheftCheckRecommendedFeatureState(
                FeatureCardInfoMapper featureCardInfoMapper,
                PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
                IViewNavigator viewNavigator,
                Lazy<ICompromisedPhoneNumberStorageService> phoneNumbersStorageService,
                Lazy<DetectedCompromisedAccountsStorageEventsSubscription> detectedCompromisedAccountsStorageEventsSubscription,
                ISettingsManager settingsManager,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(
                    viewNavigator,
                    productFeaturesProvider,
                    protectionLevelProvider,
                    promoModeSelector,
                    ProductFeature.ProductFeature_CompromisedPhoneNumberRealtimeCheck,
                    originalFeatureConfiguration)
            {
                // These two are checked here even though only the lambda below uses them, so a
                // null argument fails at construction rather than later inside the factory.
                Guard.EnsureArgumentIsNotNull(settingsManager);
                Guard.EnsureArgumentIsNotNull(detectedCompromisedAccountsStorageEventsSubscription);

                _featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardInfoMapper);
                _premiumFeaturesAvailabilityProvider = Guard.EnsureArgumentIsNotNull(premiumFeaturesAvailabilityProvider);
                // Detached in OnDispose. Availability changes matter because they decide the
                // blocked status below.
                _premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumFeaturesAvailabilityChanged;

                // The service is available only while the feature is visible. Its factory
                // subscribes to both change sources and returns a criterion to be re-evaluated on
                // each call.
                _criterionProvider = new OptionalService<Func<bool>>(() => _feature.IsVisible, () =>
                {
                    var settings = settingsManager.CompromisedPhoneNumbersSettings;
                    settings.Changed += OnCompromisedPhoneSettingsChanged;

                    detectedCompromisedAccountsStorageEventsSubscription
                        .Value
                        .OnStorageChangedEvent += OnStorageChangedEvent;
#pragma warning disable 8974
                    // The disposable captures the same settings instance that was subscribed, so
                    // OnDispose detaches exactly the handlers added here.
                    _clearSubscription = Disposables
                        .Disposable
                        .Create(() =>
                        {
                            settings.Changed -= OnCompromisedPhoneSettingsChanged;
                            detectedCompromisedAccountsStorageEventsSubscription
                                .Value
                                .OnStorageChangedEvent -= OnStorageChangedEvent;
                        });
#pragma warning restore 8974

                    // True only when checking is enabled and at least one stored phone number
                    // passes the regular-check filter. Example: enabled but with zero matching
                    // numbers gives false, so the feature is shown as Recommended.
                    return () =>
                        settings.Enabled &&
                        phoneNumbersStorageService
                            .Value
                            .GetAvailablePhoneNumbers()
                            .Where(CompromisedOverviewFilters.RegularCheckAccountData)
                            .Count() > 0;
                });

                // Runs after all fields are assigned, because GetConfigurationState reads
                // _criterionProvider.
                UpdateFeatureState();
            }

            /// <summary>
            /// An unavailable service (the feature is not visible) gives NotApplicable. Otherwise
            /// the criterion result chooses between AlreadyEnabled and Recommended.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                return _criterionProvider.ToOption()
                    .LiftToNullable(successCriterion => (successCriterion() ? ConfigurationState.AlreadyEnabled : ConfigurationState.Recommended))
                    .GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            /// <summary>
            /// A blocked feature is sent to its feature-card tile action instead of the welcome
            /// screen, which assumes the feature can be used.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                return () =>
                {
                    if (_feature.IsBlocked)
                    {
                        TraceInformation("Feature is in blocked state, going to tile");
                        _featureCardInfoMapper
                            .GetNavigationAction(FeatureCardTileType.FeatureCardTileType_CompromisedPhoneNumberRealtimeCheck)();
                        return;
                    }

                    viewNavigator
                        .ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
                };
            }

            /// <summary>
            /// Without premium services the blocked feature is shown as DisabledNotRecommend. With
            /// them, the base class decides the status.
            /// </summary>
            protected override FeatureState GetStatusForBlocked() =>
                _premiumFeaturesAvailabilityProvider.GetAvailability().HasPremiumServices
                    ? base.GetStatusForBlocked()
                    : FeatureState.DisabledNotRecommend;

            /// <summary>
            /// _clearSubscription stays null if the factory never ran, hence the null-conditional
            /// dispose.
            /// </summary>
            protected override void OnDispose()
            {
                _premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumFeaturesAvailabilityChanged;
                _clearSubscription?.Dispose();
            }

            /// <summary>
            /// The event payload is ignored, and the criterion rereads storage during the update.
            /// </summary>
            private void OnStorageChangedEvent(IList<DetectedCompromisedAccountData> newData, long addedBreachesCount) =>
                UpdateFeatureState();

            /// <summary>
            /// Settings changes may flip settings.Enabled inside the criterion, so the state is
            /// recomputed.
            /// </summary>
            private void OnCompromisedPhoneSettingsChanged(object sender, EventArgs e) =>
                UpdateFeatureState();

            /// <summary>
            /// Availability feeds GetStatusForBlocked, so the state is recomputed.
            /// </summary>
            private void OnPremiumFeaturesAvailabilityChanged(object sender, EventArgs e) =>
                UpdateFeatureState();
        }

        private sealed partial class IntrusionPreventionRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// HIPS settings are reached only through an OptionalService gated on the availability
            /// checker. When HIPS is unavailable, this state reports NotApplicable and its action
            /// does nothing.
            /// </summary>
            public IntrusionPreventionRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, HipsAvailabilityChecker hipsAvailabilityChecker, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ProductFeature_IntrusionPrevention, originalFeatureConfiguration)
            {
                Guard.ArgumentIsNotNull(hipsAvailabilityChecker);
                Guard.ArgumentIsNotNull(settingsManager);

                // The factory subscribes to settings changes and records the unsubscription, so
                // OnDispose can detach it.
                _hipsSettings = new OptionalService<PragueProfileSettings<CHipsSettings>>(
                    () => hipsAvailabilityChecker.IsHipsAvailable,
                    () =>
                    {
                        var hipsSettings = settingsManager.ApplicationControlSettings;
                        hipsSettings.Changed += OnSettingsChanged;
                        _clearSubscription = Disposables.Disposable.Create(() => hipsSettings.Changed -= OnSettingsChanged);
                        return hipsSettings;
                    });

                // Runs after _hipsSettings is assigned, because GetConfigurationState reads it.
                UpdateFeatureState();
            }

            /// <summary>
            /// Enabled settings give AlreadyEnabled, disabled settings give Recommended, and
            /// unavailable HIPS gives NotApplicable.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                return _hipsSettings.ToOption()
                    .LiftToNullable(service => service.Enabled ? ConfigurationState.AlreadyEnabled : ConfigurationState.Recommended)
                    .GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            /// <summary>
            /// No navigation takes place: the action switches HIPS on in place. ApplyChanges
            /// commits the change, and the resulting Changed event then refreshes the state through
            /// OnSettingsChanged.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator _)
            {
                return () => _hipsSettings.ToOption().Do(settings =>
                {
                    settings.Enabled = true;
                    settings.ApplyChanges();
                });
            }

            /// <summary>
            /// _clearSubscription remains null if the settings factory never ran, so the
            /// null-conditional is needed.
            /// </summary>
            protected override void OnDispose()
            {
                _clearSubscription?.Dispose();
            }

            private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
        }
    }
}
