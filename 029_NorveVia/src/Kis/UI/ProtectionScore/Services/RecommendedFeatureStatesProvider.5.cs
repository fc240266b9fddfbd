/*
 * Defines recommended-feature states for the protection score: each reports whether one product
 * feature is configured (On, Off or NotApplicable) and supplies a main action that turns it on.
 * Settings and services are wrapped in OptionalService objects built from an availability check
 * and a factory. The factories attach handlers that call UpdateFeatureState, so the reported state
 * is recomputed when settings change or crypto-disk events fire, and OnDispose detaches those
 * handlers. Two classes only map their base's exclusion-settings logic onto a single threat flag.
 */
using System;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
    {
        private sealed partial class SafeMoneyRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// The action enables the setting only when the settings provider yields a value and
            /// the feature is available and not blocked. In any other case it reaches Guard.Fail,
            /// so callers should expose this action only for an available, unblocked feature. The
            /// flag is set directly on the settings object, with no aggregate apply step.
            /// </summary>
            protected override Action GetMainAction(IViewNavigator a) => () =>
                _settingsProvider.ToOption().If(_ => _feature.IsAvailableAndNotBlocked())
                    .Do(settings =>
                    {
                        settings.Enabled = true;
                        TraceInformation("Turned on");
                    }).Otherwise(() => Guard.Fail("Unexpected call for main action inside SafeMoneyRecommendedFeatureState"));

            protected override void OnDispose()
            {
                // The null-conditional is needed because _clearSubscription is assigned only if
                // the settings factory has run; if it never ran, there is no subscription to
                // remove.
                _clearSubscription?.Dispose();
            }

            /// <summary>
            /// Any change to the watched settings recomputes the feature state.
            /// </summary>
            private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
        }

        private sealed partial class SecretVaultRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            /// <summary>
            /// Handlers on the crypto-disk events are attached only inside the encryption-service
            /// factory, when the encryption service is first produced, rather than in the
            /// constructor body.
            /// </summary>
            public SecretVaultRecommendedFeatureState(ViewNavigator viewNavigator, Lazy<EncryptionService> encryptionService, Lazy<CryptoDiskEvents> cryptoManagerEvents, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.SecretVault, originalFeatureConfiguration)
            {
                _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
                Guard.ArgumentIsNotNull(encryptionService, null, "encryptionService");
                Guard.ArgumentIsNotNull(cryptoManagerEvents, null, "cryptoManagerEvents");
                // This gate uses IsValueCreated, so the disposal path reaches CryptoDiskEvents
                // only if the Lazy was already created. Disposing never forces the events object
                // into existence just to unsubscribe.
                _cryptoDiskEvents = new OptionalService<CryptoDiskEvents>(() => cryptoManagerEvents.IsValueCreated, () => cryptoManagerEvents.Value);
                // Availability of the encryption service follows _feature.IsAvailable. The factory
                // reads cryptoManagerEvents.Value first, which marks the Lazy as created, and then
                // subscribes all six crypto-disk events. That ordering is what lets OnDispose find
                // and detach them.
                _encryptionService = new OptionalService<EncryptionService>(() => _feature.IsAvailable, () =>
                {
                    CryptoDiskEvents value = cryptoManagerEvents.Value;
                    value.OnCryptoDiskMountedEvent += OnCryptoDiskEvent;
                    value.OnCryptoDiskUnmountedEvent += OnCryptoDiskEvent;
                    value.OnCryptoDiskDeletedEvent += OnCryptoDiskEvent;
                    value.OnCryptoDiskCreatedEvent += OnCryptoDiskEvent;
                    value.OnFoundExistingCryptoDiskEvent += OnCryptoDiskEvent;
                    value.OnCryptoDiskFailedEvent += OnCryptoDiskEvent;
                    return encryptionService.Value;
                });
                // Called last, after both optional services are assigned, so the first state
                // computation can use them.
                UpdateFeatureState();
            }

            protected override ConfigurationState GetConfigurationState()
            {
                // When the service is present, any vault gives On (for example, two vaults gives
                // On and zero gives Off). When the service is absent, the nullable stays empty and
                // the result falls back to NotApplicable.
                return _encryptionService.ToOption().LiftToNullable((EncryptionService service) => (service.GetVaultList().Count > 0) ? ConfigurationState.On : ConfigurationState.Off).GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            protected override Action GetMainAction(IViewNavigator a)
            {
                return delegate
                {
                    // This only asserts availability; unlike the settings-based actions, it takes
                    // no other path. The wizard opens even if the assertion is reported.
                    Guard.Assert(_feature.IsAvailableAndNotBlocked(), null, "_feature.IsAvailableAndNotBlocked()");
                    _viewNavigator.ShowCreateVaultWizard();
                };
            }

            protected override void OnDispose()
            {
                // Detaches exactly the six handlers that the encryption-service factory attached.
                _cryptoDiskEvents.ToOption().Do(delegate (CryptoDiskEvents service)
                {
                    service.OnCryptoDiskMountedEvent -= OnCryptoDiskEvent;
                    service.OnCryptoDiskUnmountedEvent -= OnCryptoDiskEvent;
                    service.OnCryptoDiskDeletedEvent -= OnCryptoDiskEvent;
                    service.OnCryptoDiskCreatedEvent -= OnCryptoDiskEvent;
                    service.OnFoundExistingCryptoDiskEvent -= OnCryptoDiskEvent;
                    service.OnCryptoDiskFailedEvent -= OnCryptoDiskEvent;
                });
            }

            /// <summary>
            /// Every mount, unmount, create, delete, discovery or failure event can change the
            /// vault list, so each one recomputes the state.
            /// </summary>
            private void OnCryptoDiskEvent(object sender, EventArgs args) => UpdateFeatureState();
        }

        private sealed class StalkerwareDetectionRecommendedFeatureState : ExclusionSettingsRelatedRecommendedFeatureState
        {
            public StalkerwareDetectionRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.StalkerwareDetection, originalFeatureConfiguration)
            {
            }

            /// <summary>
            /// Stalkerware detection maps to the Threats.Stalkerware flag in the exclusion
            /// settings.
            /// </summary>
            protected override bool IsEnabled(Settings exclusionsSettings) => exclusionsSettings.Threats.Stalkerware.Value;

            /// <summary>
            /// Only the in-memory flag is set here; persisting it is left to the base class.
            /// </summary>
            protected override void TurnOnSettings(ICompatibilityLayerSettings<Settings> exclusionsSettingsMonitor) => exclusionsSettingsMonitor.GetSettings().Threats.Stalkerware.Value = true;
        }

        private sealed partial class UnusedAppsRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
        {
            public UnusedAppsRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.UnusedApps, originalFeatureConfiguration)
            {
                _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));
                // Availability here depends on _feature.IsVisible, not IsAvailable. A visible but
                // blocked feature therefore still has settings and reports Off rather than
                // NotApplicable.
                _settingsProvider = new OptionalService<UnwantedProductScanSettingsController>(() => _feature.IsVisible, delegate
                {
                    UnwantedProductScanSettingsController unwantedProductScanSettings = settingsManager.UnwantedProductScanSettings;
                    // IsBulkApply is cleared before the Changed handler is attached. The returned
                    // controller keeps that value for every later read and change.
                    unwantedProductScanSettings.IsBulkApply = false;
                    unwantedProductScanSettings.Changed += OnSettingsChanged;
                    // Stores the unsubscribe step so OnDispose can remove the handler from the
                    // same controller instance that the factory subscribed.
                    _clearSubscription = Disposable.Create(delegate
                    {
                        unwantedProductScanSettings.Changed -= OnSettingsChanged;
                    });
                    return unwantedProductScanSettings;
                });
                UpdateFeatureState();
            }

            protected override ConfigurationState GetConfigurationState()
            {
                // Reports On only if the feature is not blocked and automatic scanning is enabled.
                // For example, blocked with auto-scan on gives Off, and no settings gives
                // NotApplicable.
                return _settingsProvider.ToOption().LiftToNullable((UnwantedProductScanSettingsController settingsController) => (!_feature.IsBlocked && settingsController.GetSettings().IsAutoScanEnabled) ? ConfigurationState.On : ConfigurationState.Off).GetValueOrDefault(ConfigurationState.NotApplicable);
            }

            protected override Action GetMainAction(IViewNavigator a) => () => _settingsProvider.ToOption().If(_ => _feature.IsAvailableAndNotBlocked())
                .Do(settingsController =>
                {
                    TraceInformation("Try to turn on");
                    // The aggregate builder is created before the setting is changed. The modified
                    // controller is then added to it, built and applied in one step.
                    ISettingsAggregateBuilder settingsAggregateBuilder = _settingsApplier.MakeAggregateBuilder();
                    settingsController.GetSettings().IsAutoScanEnabled = true;
                    settingsAggregateBuilder.AddSettings(settingsController).Build().ApplySettings();
                }).Otherwise(() => Guard.Fail("Unexpected call for main action inside UnusedAppsRecommendedFeatureState"));

            protected override void OnDispose()
            {
                _clearSubscription?.Dispose();
            }

            private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
        }

        private sealed class ViolationControlRecommendedFeatureState : ExclusionSettingsRelatedRecommendedFeatureState
        {
            public ViolationControlRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, settingsManager, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.ViolationControl, originalFeatureConfiguration)
            {
            }

            /// <summary>
            /// Violation control maps to the Threats.Other flag, which it shares with no other
            /// class here.
            /// </summary>
            protected override bool IsEnabled(Settings exclusionsSettings) => exclusionsSettings.Threats.Other.Value;

            /// <summary>
            /// Sets the same Threats.Other flag that IsEnabled reads, so after settings refresh the
            /// state reports enabled.
            /// </summary>
            protected override void TurnOnSettings(ICompatibilityLayerSettings<Settings> exclusionsSettingsMonitor) => exclusionsSettingsMonitor.GetSettings().Threats.Other.Value = true;
        }
    }
}
