/*
 * Nested feature-state classes of the recommended-feature states provider, each deciding whether
 * one recommended feature is configured from its own source: a card's visibility with a statistics
 * provider, disk-space notification settings, an announcements service, battery presence with
 * application settings, or browser plugin info. Each class hooks its source's change event to
 * UpdateFeatureState and unhooks it in OnDispose, so the shared base re-evaluates the state
 * whenever the source changes. The navigation-aware base turns CompleteRecommendation into either
 * the purchase promo or the delegate a subclass returns from GetMainAction. Subclasses supply
 * GetConfigurationState and GetMainAction.
 */
using System;
using System.Linq;
using System.Threading;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services.Battery;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public sealed partial class RecommendedFeatureStatesProvider
        : IRecommendedFeatureStatesProvider
        , IRecommendedFeatureStatesFactory
    {
        private abstract partial class NavigationAwareBaseRecommendedFeatureState
            : BaseRecommendedFeatureState
        {
            /// <summary>
            /// Only the navigator is guarded and kept here; every other argument goes to the base,
            /// which owns the feature, protection level and promo-mode logic.
            /// </summary>
            protected NavigationAwareBaseRecommendedFeatureState(
                IViewNavigator viewNavigator,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                ProductFeature recommendedFeature,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
            {
                _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            }

            /// <summary>
            /// Reads the State already computed by the base class, so the outcome follows whatever
            /// the last UpdateFeatureState produced rather than re-querying the source.
            /// </summary>
            public override void CompleteRecommendation()
            {
                // InPromoMode leads to the purchase offer instead of setup. NotApplicable and
                // Ignored only log, NotConfigured reverts an earlier ignore and then runs the
                // feature's main action, and any other state runs the feature's main action.
                switch (State)
                {
                    case FeatureState.InPromoMode:
                        TraceInformation($"{Feature} is in Promo mode. Forwarding to SellScreen");

                        // Only the promo view is opened in this branch; GetMainAction is not
                        // called, so no setup runs while the feature is in promo mode.
                        _viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance);
                        break;

                    case FeatureState.NotApplicable:
                    case FeatureState.Ignored:
                        TraceWarning($"Complete action is reguested in {State} state");
                        break;
                    case FeatureState.NotConfigured:
                        // The ignore is cleared first so that it is in place before the main
                        // action changes settings or navigates.
                        DoNotIgnoreRecommendation();
                        // The jump reuses the default branch, so NotConfigured ends up doing the
                        // same setup as every non-special state.
                        goto default;
                    default:
                        TraceInformation($"SetUp action called");

                        // GetMainAction returns a delegate, which is invoked at once; anything a
                        // subclass does while building it, such as tracing, also happens on every
                        // completion.
                        GetMainAction(_viewNavigator)();
                        break;
                }
            }
        }

        private abstract partial class ZalsalioStatisticsRelatedRecommendedFeatureState
            : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Both subscriptions made here are removed in OnDispose, and each handler only calls
            /// UpdateFeatureState.
            /// </summary>
            protected ZalsalioStatisticsRelatedRecommendedFeatureState(
                FeatureCardInfoMapper featureCardInfoMapper,
                IViewNavigator viewNavigator,
                ZalsalioStatisticsProvider zalsalioStatisticsProvider,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                ProductFeature recommendedFeature,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
            {
                _featureCardInfoMapper = featureCardInfoMapper.EnsureArgumentIsNotNull();
                _zalsalioStatisticsProvider = zalsalioStatisticsProvider.EnsureArgumentIsNotNull();
                // The visibility provider is fetched once and kept, so OnDispose unsubscribes from
                // the same instance that was subscribed to.
                _tileVisibilityProvider = featureCardInfoMapper.GetFeatureCardVisibilityProvider(FeatureCardType);
                _tileVisibilityProvider.VisibilityChanged += OnTileVisibilityChanged;
                _zalsalioStatisticsProvider.StatisticsUpdated += OnStatisticsUpdated;
            }

            /// <summary>
            /// A hidden card or an unsupported feature gives NotApplicable before IsConfigured is
            /// asked.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                if (!_tileVisibilityProvider.IsVisible() || !_zalsalioStatisticsProvider.IsFeatureSupported)
                {
                    return ConfigurationState.NotApplicable;
                }

                // IsConfigured returns a nullable bool: true maps to Configured, false to
                // NotConfigured, and null falls to the discard arm and gives Pending.
                var isConfigured = IsConfigured(_zalsalioStatisticsProvider);
                return isConfigured switch
                {
                    true => ConfigurationState.Configured,
                    false => ConfigurationState.NotConfigured,
                    _ => ConfigurationState.Pending
                };
            }

            /// <summary>
            /// The viewNavigator argument is not used; navigation goes through the mapper's action
            /// for this card type, and the trace line is written when the delegate is built, not
            /// when it runs.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                TraceInformation($"Trying to navigate to {FeatureCardType} tile");
                return _featureCardInfoMapper.GetNavigationAction(FeatureCardType);
            }

            /// <summary>
            /// Mirrors the NotApplicable check of GetConfigurationState, so a blocked feature whose
            /// card is hidden or unsupported reports NotApplicable instead of the base class's
            /// blocked status.
            /// </summary>
            protected override FeatureState GetStatusForBlocked()
            {
                if (!_tileVisibilityProvider.IsVisible() || !_zalsalioStatisticsProvider.IsFeatureSupported)
                {
                    return FeatureState.NotApplicable;
                }

                return base.GetStatusForBlocked();
            }

            protected override void OnDispose()
            {
                _tileVisibilityProvider.VisibilityChanged -= OnTileVisibilityChanged;
                _zalsalioStatisticsProvider.StatisticsUpdated -= OnStatisticsUpdated;
            }

            private void OnStatisticsUpdated() => UpdateFeatureState();

            /// <summary>
            /// The signature matches the event's handler shape; both arguments are ignored.
            /// </summary>
            private void OnTileVisibilityChanged(object _, EventArgs __) => UpdateFeatureState();
        }

        private abstract partial class PerformanceToolsDiskSpaceSettingsRelatedRecommendedFeatureState
           : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// The optional service is given two delegates: a condition based on _feature.IsVisible
            /// and a factory. The factory subscribes to Changed on the controller it returns and
            /// stores in _clearSubscription a disposable that removes that handler.
            /// </summary>
            protected PerformanceToolsDiskSpaceSettingsRelatedRecommendedFeatureState(
                IViewNavigator viewNavigator,
                ISettingsManager settingsManager,
                ISettingsApplier settingsApplier,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                ProductFeature recommendedFeature,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
            {
                _settingsApplier = settingsApplier.EnsureArgumentIsNotNull();
                _diskSpaceNotificationSettings = new OptionalService<DiskSpaceNotificationSettingsController>(
                    () => _feature.IsVisible,
                    () =>
                    {
                        DiskSpaceNotificationSettingsController diskSpaceSettings = settingsManager.DiskSpaceNotificationSettings;
                        diskSpaceSettings.Changed += OnSettingsChanged;
                        _clearSubscription = Disposable.Create(() => diskSpaceSettings.Changed -= OnSettingsChanged);
                        return diskSpaceSettings;
                    });
                // Called only after _diskSpaceNotificationSettings is assigned, because
                // GetConfigurationState reads it.
                UpdateFeatureState();
            }

            protected override ConfigurationState GetConfigurationState()
            {
                // When the optional service yields no controller, the lifted result is null and
                // NotApplicable is returned. Otherwise IsConfigured on the current settings picks
                // Configured or NotConfigured.
                return _diskSpaceNotificationSettings.ToOption().LiftToNullable(settingsController => IsConfigured(settingsController.GetSettings()) ? ConfigurationState.Configured : ConfigurationState.NotConfigured).GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            /// <summary>
            /// The navigator is not used. The returned delegate does nothing when the service
            /// yields no controller.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator _)
            {
                return () => _diskSpaceNotificationSettings.ToOption().Do(
                                        settingsController =>
                                        {
                                            TraceInformation($"Try to turn on settings");
                                            // The settings object is changed first and then handed
                                            // to an aggregate builder, so that
                                            // Build().ApplySettings() applies the changed values.
                                            TurnOnSettings(settingsController.GetSettings());
                                            var builder = _settingsApplier.MakeAggregateBuilder();
                                            builder.AddSettings(settingsController).Build().ApplySettings();
                                        });
            }

            protected override void OnDispose()
            {
                // The null-conditional call covers the case where the factory never ran, so no
                // subscription exists.
                _clearSubscription?.Dispose();
            }

            private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
        }

        private abstract partial class RecommendationAnnouncementsServiceRelatedFeatureState
            : NavigationAwareBaseRecommendedFeatureState
        {
            protected RecommendationAnnouncementsServiceRelatedFeatureState(
                IViewNavigator viewNavigator,
                IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                ProductFeature recommendedFeature,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
            {
                // The handler added here is removed in OnDispose.
                _recommendationAnnouncementsService = recommendationAnnouncementsService.EnsureArgumentIsNotNull();
                _recommendationAnnouncementsService.AnnouncedRecommendationsStatusChanged += OnAnnouncedRecommendationsStatusChanged;
            }

            /// <summary>
            /// There is no NotApplicable path here: the feature counts as configured exactly when
            /// the announcements service reports its recommendation as completed.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                return _recommendationAnnouncementsService.IsRecommendationCompleted(Feature)
                    ? ConfigurationState.Configured
                    : ConfigurationState.NotConfigured;
            }

            protected override void OnDispose()
            {
                _recommendationAnnouncementsService.AnnouncedRecommendationsStatusChanged -= OnAnnouncedRecommendationsStatusChanged;
            }

            /// <summary>
            /// The event carries no arguments, so the whole state is re-evaluated.
            /// </summary>
            private void OnAnnouncedRecommendationsStatusChanged() => UpdateFeatureState();
        }

        private sealed partial class BatterySaverRecommendedFeatureState
           : ApplicationSettingsRelatedRecommendedFeatureStateBase
        {
            public BatterySaverRecommendedFeatureState(
                IViewNavigator viewNavigator,
                IBatteryChargeStatusProvider batteryChargeStatusProvider,
                ISettingsManager settingsManager,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.BatterySaverSoftware, originalFeatureConfiguration)
            {
                // Battery presence is read once. A change after construction is not seen, because
                // no battery event is subscribed to.
                _hasBattery = batteryChargeStatusProvider.EnsureArgumentIsNotNull().IsBatteryExists();
                // Runs after _hasBattery is set, because the GetConfigurationState override reads
                // it.
                UpdateFeatureState();
            }

            /// <summary>
            /// With no battery, the feature is NotApplicable and the application settings are not
            /// consulted.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                if (!_hasBattery)
                {
                    return ConfigurationState.NotApplicable;
                }

                return base.GetConfigurationState();
            }

            /// <summary>
            /// Sets the same flag that IsSettingApplied reads, so once these settings are applied,
            /// the feature counts as applied.
            /// </summary>
            protected override void TurnOnSettings(ApplicationSettings applicationSettings)
            {
                applicationSettings.Performance.EnableBatterySafeMode.Value = true;
            }

            protected override bool IsSettingApplied(ApplicationSettings settings) => settings.Performance.EnableBatterySafeMode.Value;
        }

        private sealed partial class BrowserPluginExtensionsRecommendedFeatureState
                    : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Both optional services are checked for null here, but either one may still yield no
            /// value when converted with ToOption.
            /// </summary>
            public BrowserPluginExtensionsRecommendedFeatureState(
                FeatureCardInfoMapper featureCardInfoMapper,
                IViewNavigator viewNavigator,
                OptionalService<IBrowserPluginsInfoProvider> browserPluginsInfoProvider,
                OptionalService<BrowserPluginsInfoEventsSubscription> browserPluginsInfoEventsSubscription,
                IProductFeaturesProvider productFeaturesProvider,
                IProtectionLevelProvider protectionLevelProvider,
                FeaturePromoModeSelector promoModeSelector,
                OriginalFeatureConfiguration originalFeatureConfiguration)
                : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.BrowserPluginsForExtensions, originalFeatureConfiguration)
            {
                _featureCardInfoMapper = featureCardInfoMapper.EnsureArgumentIsNotNull();
                _browserPluginsInfoProvider = browserPluginsInfoProvider.EnsureArgumentIsNotNull();
                _browserPluginsInfoEventsSubscription = browserPluginsInfoEventsSubscription.EnsureArgumentIsNotNull();
                // The card type is fixed to the browser plugin widget, and the same type is used
                // for navigation in GetMainAction.
                _tileVisibilityProvider = featureCardInfoMapper.GetFeatureCardVisibilityProvider(FeatureCardTileType.BrowserPluginWidget);
                _tileVisibilityProvider.VisibilityChanged += OnTileVisibilityChanged;
                UpdateFeatureState();
            }

            /// <summary>
            /// A hidden widget gives NotApplicable before any plugin info is requested.
            /// </summary>
            protected override ConfigurationState GetConfigurationState()
            {
                if (!_tileVisibilityProvider.IsVisible())
                {
                    return ConfigurationState.NotApplicable;
                }
                
                return _browserPluginsInfoProvider.ToOption().LiftToNullable(
                    browserInfoProvider =>
                    {
                        // The plugin-change subscription is made lazily, during the first
                        // evaluation that finds both optional services present.
                        _browserPluginsInfoEventsSubscription.ToOption().Do(
                            subscription =>
                            {
                                // CompareExchange stores the disposable only when
                                // _clearSubscription is still null and returns the previous value.
                                // The handler is added only on that first store, so repeated or
                                // concurrent evaluations add at most one handler.
                                if (Interlocked.CompareExchange(ref _clearSubscription, Disposable.Create(
                                        () => subscription.OnBrowserPluginsInfoChangedEvent -= OnBrowserPluginsInfoChangedEvent),
                                    null) is null)
                                {
                                    subscription.OnBrowserPluginsInfoChangedEvent += OnBrowserPluginsInfoChangedEvent;
                                }
                            });
                        
                        // The result code is checked before browserPluginsInfo is read, because
                        // the out value is only used on success.
                        var operationResult = browserInfoProvider.GetInfo(out var browserPluginsInfo);
                        if (operationResult == ResultCode.sOk)
                        {
                            TraceInformation($"BrowserPluginInfo: {browserPluginsInfo.Dump()}");
                            // Any plugin installed in any browser makes the feature Configured. An
                            // empty list gives NotConfigured, because Any is false on an empty
                            // sequence.
                            return browserPluginsInfo.Any(pluginInfo => pluginInfo.IsPluginInstalled) ? ConfigurationState.Configured : ConfigurationState.NotConfigured;
                        }

                        _tracer.TraceError($@"Browser plugins can not get info on update. Error - {operationResult}");
                        // A failed info request is reported as NotApplicable rather than
                        // NotConfigured, so the feature is left out instead of being recommended.
                        return ConfigurationState.NotApplicable;
                    }).GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            /// <summary>
            /// The navigator argument is not used; the mapper supplies the navigation to the widget
            /// card.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator viewNavigator)
            {
                return _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.BrowserPluginWidget);
            }

            protected override void OnDispose()
            {
                _tileVisibilityProvider.VisibilityChanged -= OnTileVisibilityChanged;
                // _clearSubscription stays null if the plugin subscription was never made, hence
                // the null-conditional call.
                _clearSubscription?.Dispose();
            }

            private void OnBrowserPluginsInfoChangedEvent() => UpdateFeatureState();

            private void OnTileVisibilityChanged(object _, EventArgs __) => UpdateFeatureState();
        }
    }
}
