/*
 * Defines several nested recommended-feature states of the provider, each tying one product
 * feature to what decides whether it counts as configured and to the action a recommendation can
 * run. Most states wrap their settings in an OptionalService gated by feature visibility or by a
 * separate availability check. The factory lambda fetches the settings, subscribes to their
 * Changed events and stores a disposable that undoes those subscriptions in _clearSubscription.
 * Settings changes, and for remote access premium availability changes, call UpdateFeatureState.
 * Configuration reads fall back to NotApplicable whenever the optional service yields nothing.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Visuals.Tokens;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using FeatureCardTileType = NorveVia.Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType;

namespace NorveVia.Kis.UI.ProtectionScore.Services;

public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
{
    private sealed partial class PatchManagementRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Sets Enabled on the patch management settings and the background-scan flag on the
        /// product settings. It then adds both settings objects to one aggregate builder, so a
        /// single ApplySettings call pushes them together.
        /// </summary>
        private void TurnOnPatchManagement(AppUpdaterSettings settings)
        {
            TraceInformation("Try to turn on");
            settings.PatchManagementSettings.Enabled = true;
            // The static lambda captures nothing; Apply runs it against the product settings to
            // set the background-scan flag.
            settings.ProductSettings.Apply(static a => a.EnablePatchManagementBackgroundScan = true);
            _settingsApplier.MakeAggregateBuilder().AddSettings(settings.ProductSettings).AddSettings(settings.PatchManagementSettings).Build().ApplySettings();
        }

        /// <summary>
        /// Logs a warning for calls this state does not expect.
        /// </summary>
        private void TraceUnexpectedCall() => TraceWarning("Unexpected call");
    }
    
    private sealed partial class PrivacyCleanerRecommendedFeatureState : RecommendationAnnouncementsServiceRelatedFeatureState
    {
        /// <summary>
        /// Passes the announcements service and the Cleaner feature to the base. This state keeps
        /// no settings of its own, so only the mapper is stored before UpdateFeatureState computes
        /// the initial state.
        /// </summary>
        public PrivacyCleanerRecommendedFeatureState(FeatureCardInfoMapper featureCardInfoMapper, IViewNavigator viewNavigator, IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, recommendationAnnouncementsService, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.Cleaner, originalFeatureConfiguration)
        {
            _featureCardInfoMapper = featureCardInfoMapper.EnsureNotNull();
            UpdateFeatureState();
        }

        /// <summary>
        /// Ignores the navigator argument and returns the mapper's navigation action for the
        /// privacy cleaner tile, so the main action navigates rather than changing settings.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator a) => _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.PrivacyCleanerApp);
    }
    
    private sealed partial class PrivateBrowsingRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public PrivateBrowsingRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, ISettingsApplier settingsApplier, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.DoNotTrack, originalFeatureConfiguration)
        {
            // Only checked, not stored; the optional service's factory captures it and reads
            // DoNotTrackSettings from it when invoked.
            settingsManager.ArgumentIsNotNull();
            _settingsApplier = settingsApplier.EnsureNotNull();
            // The gate is feature visibility. When the factory runs, it switches the settings to
            // bulk apply, subscribes OnSettingsChanged and keeps the handler's removal in
            // _clearSubscription. If the factory never runs, _clearSubscription stays null.
            _doNotTrackSettings = new OptionalService<DoNotTrackSettings>(() => _feature.IsVisible, () =>
            {
                var doNotTrackSettings = settingsManager.DoNotTrackSettings;
                doNotTrackSettings.IsBulkApply = true;
                doNotTrackSettings.Changed += OnSettingsChanged;
                _clearSubscription = Disposable.Create(() => doNotTrackSettings.Changed -= OnSettingsChanged);
                return doNotTrackSettings;
            });
            // Called after _settingsApplier and _doNotTrackSettings are assigned, because the
            // overrides in this class read them.
            UpdateFeatureState();
        }
        
        /// <summary>
        /// Configured only when the settings are enabled and their mode is WarnSites. Enabled with
        /// another mode, disabled, or an empty optional service all give NotApplicable. For
        /// example, Enabled true with Mode WarnSites gives Configured, while Enabled true with any
        /// other mode gives NotApplicable.
        /// </summary>
        protected override ConfigurationState GetConfigurationState() => _doNotTrackSettings.ToOption().LiftToNullable(doNotTractSettings => doNotTractSettings.Enabled && doNotTractSettings.GetSettings().Mode == Mode.WarnSites ? ConfigurationState.Configured : ConfigurationState.NotApplicable).GetValueOrDefault(ConfigurationState.NotApplicable);

        /// <summary>
        /// Returns a delegate, so nothing changes until it is invoked. With settings present, it
        /// commits WarnSites through a transaction, sets Enabled and applies the settings, which is
        /// the state GetConfigurationState reports as Configured. With an empty service it does
        /// nothing.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator a) => () => _doNotTrackSettings.ToOption().Do(doNotTrackSettings =>
        {
            var settingsTransaction = doNotTrackSettings.BeginCommitableTransaction();
            settingsTransaction.Configure(s => s.Mode = Mode.WarnSites);
            settingsTransaction.Commit();
            doNotTrackSettings.Enabled = true;
            _settingsApplier.MakeAggregateBuilder().AddSettings(doNotTrackSettings).Build().ApplySettings();
        });

        /// <summary>
        /// Same steps as the main action, but on settings passed in by the caller instead of read
        /// from the optional service.
        /// </summary>
        private void TurnOn(DoNotTrackSettings doNotTrackSettings)
        {
            var settingsTransaction = doNotTrackSettings.BeginCommitableTransaction();
            settingsTransaction.Configure(s => s.Mode = Mode.WarnSites);
            settingsTransaction.Commit();
            doNotTrackSettings.Enabled = true;
            _settingsApplier.MakeAggregateBuilder().AddSettings(doNotTrackSettings).Build().ApplySettings();
        }

        /// <summary>
        /// Same steps as the main action, run at once instead of returned as a delegate; nothing
        /// happens with an empty optional service.
        /// </summary>
        private void TurnOn() => _doNotTrackSettings.ToOption().Do(doNotTrackSettings =>
        {
            var settingsTransaction = doNotTrackSettings.BeginCommitableTransaction();
            settingsTransaction.Configure(s => s.Mode = Mode.WarnSites);
            settingsTransaction.Commit();
            doNotTrackSettings.Enabled = true;
            _settingsApplier.MakeAggregateBuilder().AddSettings(doNotTrackSettings).Build().ApplySettings();
        });

        protected override void OnDispose()
        {
            // Null-conditional because _clearSubscription is set only once the factory has run.
            _clearSubscription?.Dispose();
        }

        /// <summary>
        /// Each settings change recomputes the feature state.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();
    }

    private sealed partial class RemoteAccessDetectionRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public RemoteAccessDetectionRecommendedFeatureState(FeatureCardInfoMapper featureCardInfoMapper, PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider, IViewNavigator viewNavigator, ISettingsManager settingsManager, HipsAvailabilityChecker hipsAvailabilityChecker, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.RemoteAccessControl, originalFeatureConfiguration)
        {
            // Both arguments are checked but only captured by lambdas: the checker gates the
            // optional service, and the manager supplies its two settings objects.
            hipsAvailabilityChecker.ArgumentIsNotNull();
            settingsManager.ArgumentIsNotNull();
            _featureCardInfoMapper = featureCardInfoMapper.EnsureNotNull();
            _premiumFeaturesAvailabilityProvider = premiumFeaturesAvailabilityProvider.EnsureNotNull();
            // Subscribed at once, independently of the optional service, because
            // GetStatusForBlocked depends on premium availability; OnDispose removes the handler.
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumFeaturesAvailabilityChanged;
            // Gated by IsHipsAvailable rather than feature visibility. The factory subscribes one
            // handler to both the application control and the remote control detection settings,
            // and stores a single disposable that removes both. It then wraps the pair in a
            // RemoteAccessDetectionSettings.
            _settingsProvider = new OptionalService<RemoteAccessDetectionSettings>(() => hipsAvailabilityChecker.IsHipsAvailable, () =>
            {
                var applicationControlSettings = settingsManager.ApplicationControlSettings;
                var remoteControlDetectionSettings = settingsManager.RemoteControlDetectionSettings;
                applicationControlSettings.Changed += OnSettingsChanged;
                remoteControlDetectionSettings.Changed += OnSettingsChanged;
                _clearSubscription = Disposable.Create(() =>
                {
                    applicationControlSettings.Changed -= OnSettingsChanged;
                    remoteControlDetectionSettings.Changed -= OnSettingsChanged;
                });
                return new RemoteAccessDetectionSettings
                {
                    AppControlSettings = applicationControlSettings,
                    RemoteControlSettings = remoteControlDetectionSettings
                };
            });
            UpdateFeatureState();
        }

        /// <summary>
        /// Configured only when both settings objects are enabled; if either is off or the service
        /// is empty, the result is NotApplicable. For example, application control on with remote
        /// control detection off gives NotApplicable.
        /// </summary>
        protected override ConfigurationState GetConfigurationState() => _settingsProvider.ToOption().LiftToNullable(settings => settings is { AppControlSettings.Enabled: true, RemoteControlSettings.Enabled: true} ? ConfigurationState.Configured : ConfigurationState.NotApplicable).GetValueOrDefault(ConfigurationState.NotApplicable);

        /// <summary>
        /// When application control is already enabled, the delegate only turns on remote control
        /// detection. Otherwise, including with an empty service, it falls back to the mapper's
        /// navigation action for the remote control detection tile.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator a) => () => _settingsProvider.ToOption().If(settings => settings.AppControlSettings.Enabled).Do(settings => settings.RemoteControlSettings.Enabled = true).Otherwise(_featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.RemoteControlDetection));

        /// <summary>
        /// Without premium services, a blocked feature is reported as NotApplicable instead of the
        /// base blocked status.
        /// </summary>
        protected override FeatureState GetStatusForBlocked() => _premiumFeaturesAvailabilityProvider.GetAvailability().HasPremiumServices ? base.GetStatusForBlocked() : FeatureState.NotApplicable;

        protected override void OnDispose()
        {
            // Removed unconditionally, since the constructor always adds it; the settings handlers
            // are released only if the factory created them.
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumFeaturesAvailabilityChanged;
            _clearSubscription?.Dispose();
        }

        private void OnSettingsChanged(object sender, EventArgs e) => UpdateFeatureState();

        /// <summary>
        /// Recomputes the state, since GetStatusForBlocked depends on premium availability.
        /// </summary>
        private void OnPremiumFeaturesAvailabilityChanged(object sender, EventArgs e) => UpdateFeatureState();

        /// <summary>
        /// Same branch as the main action, run at once instead of returned as a delegate.
        /// </summary>
        private void GoToSetUpHipsOrEnableRemoteControlDetection() => _settingsProvider.ToOption().If(settings => settings.AppControlSettings.Enabled).Do(settings => settings.RemoteControlSettings.Enabled = true).Otherwise(_featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.RemoteControlDetection));
    }
    
    private sealed partial class SafeMoneyRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public SafeMoneyRecommendedFeatureState(IViewNavigator viewNavigator, ISettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider, IProtectionLevelProvider protectionLevelProvider, FeaturePromoModeSelector promoModeSelector, OriginalFeatureConfiguration originalFeatureConfiguration) : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.SafeMoney, originalFeatureConfiguration)
        {
            // Only checked; the factory captures it and reads SafeMoneySettings from it.
            settingsManager.ArgumentIsNotNull();
            // Gated by feature visibility. The factory subscribes OnSettingsChanged and stores its
            // removal in _clearSubscription, following the same pattern as the private browsing
            // state.
            _settingsProvider = new OptionalService<SafeBankingSettings>(() => _feature.IsVisible, () =>
            {
                var safeMoneySettings = settingsManager.SafeMoneySettings;
                safeMoneySettings.Changed += OnSettingsChanged;
                _clearSubscription = Disposable.Create(() => safeMoneySettings.Changed -= OnSettingsChanged);
                return safeMoneySettings;
            });
            UpdateFeatureState();
        }

        /// <summary>
        /// Configured when the safe banking settings are enabled, otherwise NotApplicable,
        /// including when the feature is hidden and the service is empty.
        /// </summary>
        protected override ConfigurationState GetConfigurationState() => _settingsProvider.ToOption().LiftToNullable(settings => settings.Enabled ? ConfigurationState.Configured : ConfigurationState.NotApplicable).GetValueOrDefault(ConfigurationState.NotApplicable);
    }
}
