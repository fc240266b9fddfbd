/*
 * Defines the feature-specific recommendation states that the provider nests, each one a subclass
 * of a base recommended-feature state. Each subclass fills in the base's hooks: how the feature's
 * configuration state is read, a success predicate, the main navigation action, which settings
 * object to watch and how to switch the feature on. Subscriptions made in GetSettings or
 * CreateSuccessCriterion are paired with a removal stored in _clearSubscription, and OnDispose
 * overrides remove other handlers, so a disposed state stops reacting to settings, storage or
 * plugin events. The WiFi analyzer state also tracks premium availability and recomputes its state
 * whenever that availability changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.Kis.BL.Contracts.Protections;
using NorveVia.Kis.Common.Platform.Environment;
using NorveVia.Kis.UI.Common.Services.ProductConfigurationController.WarningProvider;
using NorveVia.Kis.UI.Common.Services.ProductConfigurationController.WarningProvider.Checks;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.PasswordSafety.ViewModel;
using NorveVia.Kis.UI.LocalizableResources;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.FeatureCards;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Kis.UI.Shell.Settings;
using NorveVia.Kis.UI.Views.Protections.ViewModel;
using NorveVia.Platform.BL.Contract.Bases;
using NorveVia.Platform.BL.Contracts.Bases;
using NorveVia.Platform.BL.Contracts.ZalsalioIntegration;
using NorveVia.Platform.BL.Contracts.PerformanceTools;
using NorveVia.Platform.BL.Contracts.Protections;
using NorveVia.Platform.BL.Contracts.ProtectionScore;
using NorveVia.Platform.BL.Contracts.UserAccountsCheck;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ZalsalioIntegration;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization;
using NorveVia.UI.Framework.Views.Services.Events;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.BalloonExecution;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Shell.Services;

namespace NorveVia.Kis.UI.ProtectionScore.Services;

public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
{
    private sealed partial class WiFiAnalyzerRecommendedFeatureState :
        RecommendationAnnouncementsServiceRelatedFeatureState
    {
        /// <summary>
        /// Binds this state to ProductFeature.EsCWiFiAnalyzer through the base constructor, then
        /// adds the adapter query and premium availability on top of the base's navigation and
        /// announcement handling.
        /// </summary>
        public WiFiAnalyzerRecommendedFeatureState(
            Lazy<IWifiAnalyzer> wifiAnalyzerInfoProvider,
            PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
            IViewNavigator viewNavigator,
            IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(
                viewNavigator,
                recommendationAnnouncementsService,
                productFeaturesProvider,
                protectionLevelProvider,
                promoModeSelector,
                ProductFeature.EsCWiFiAnalyzer,
                originalFeatureConfiguration)
        {
            // Both fields must be assigned before UpdateFeatureState runs, because the overridden
            // GetConfigurationState and GetStatusForBlocked read them during that first
            // evaluation.
            _premiumFeaturesAvailabilityProvider =
                Guard.EnsureArgumentIsNotNull(premiumFeaturesAvailabilityProvider);
            _wifiAnalyzerInfoProvider = Guard.EnsureArgumentIsNotNull(wifiAnalyzerInfoProvider);
            // Premium availability decides the blocked status, so a change to it triggers
            // re-evaluation; OnDispose removes this handler again.
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged +=
                OnPremiumFeaturesAvailabilityChanged;

            // Computes the initial state at once, so the object has a state before any event
            // arrives.
            UpdateFeatureState();
        }

        /// <summary>
        /// Reading the Lazy value creates the WiFi analyzer on the first evaluation, not at
        /// construction.
        /// </summary>
        protected override ConfigurationState GetConfigurationState()
        {
            var resultCode = _wifiAnalyzerInfoProvider.Value.GetAdapters(out var adapters);

            // A failed query or an empty adapter list both make the feature not applicable; for
            // example, sOk with zero adapters yields NotApplicable, and only a successful query
            // with at least one adapter defers to the base rule.
            if (resultCode != ResultCode.sOk || adapters.Count == 0)
            {
                return ConfigurationState.NotApplicable;
            }

            return base.GetConfigurationState();
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            // The navigation runs only when the returned delegate is invoked, not when
            // GetMainAction is called.
            return () => viewNavigator.ShowWiFiAnalyzer(EmptyPurchaseScenario.Instance, true);
        }

        /// <summary>
        /// When blocked, the base status is used only if premium services are available; without
        /// them the feature reports Off.
        /// </summary>
        protected override FeatureState GetStatusForBlocked()
        {
            return _premiumFeaturesAvailabilityProvider.GetAvailability().HasPremiumServices
                ? base.GetStatusForBlocked()
                : FeatureState.Off;
        }

        protected override void OnDispose()
        {
            // Removing the handler before base teardown stops the availability provider from
            // calling UpdateFeatureState on a disposed state.
            _premiumFeaturesAvailabilityProvider.AvailabilityChanged -=
                OnPremiumFeaturesAvailabilityChanged;

            base.OnDispose();
        }

        private void OnPremiumFeaturesAvailabilityChanged(object? sender, EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private sealed partial class AccountCheckRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// The feature counts as configured only when it is visible and the product type is not
        /// ProductType.Platimum; a visible feature on that product type yields false.
        /// </summary>
        protected override ConfigurationState GetConfigurationState()
        {
            return SharedGetConfigurationState(() =>
            {
                var isVisible = _feature.IsVisible;

                var isProductPlatinum = _productType is ProductType.Platimum;

                return isVisible && !isProductPlatinum;
            });
        }

        /// <summary>
        /// Subscribing here lets settings and storage changes re-run the returned predicate; the
        /// matching unsubscriptions are stored in _clearSubscription for teardown.
        /// </summary>
        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            var compromisedAccountsSettings = settingsManager.CompromisedAccountsSettings;

            compromisedAccountsSettings.Changed += OnCompromisedAccountsSettingsChanged;

            detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent += OnStorageChangedEvent;

            _clearSubscription = Disposable.Create(
                () =>
                {
                    compromisedAccountsSettings.Changed -= OnCompromisedAccountsSettingsChanged;

                    detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent -=
                        OnStorageChangedEvent;
                });

            // The predicate is evaluated lazily, so each call queries the email storage again and
            // sees the current set.
            return () =>
            {
                var emails = storageServiceProvider.Value.GetRegularVisibleEmails();

                TraceInformation(
                    $"State: IsBlocked={_feature.IsBlocked}, SettingsEnabled={compromisedAccountsSettings.Enabled}, QuantityOfEmails={emails.Count}");

                // Success needs three things: the feature is not blocked, monitoring is enabled,
                // and at least one visible regular email is stored.
                return !_feature.IsBlocked && compromisedAccountsSettings.Enabled && emails.Count > 0;
            };
        }

        /// <summary>
        /// A blocked feature routes to the account-data monitoring feature card; otherwise the
        /// welcome page opens with an empty purchase scenario.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                if (_feature.IsBlocked)
                {
                    TraceInformation("Feature is in blocked state, going to tile");
                    _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.MonitoringOfAccountData)!();
                }
                else
                {
                    viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance, string.Empty, false);
                }
            };
        }
    }

    private sealed class AdwareRemoverRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Switching on only sets DeleteSuspicious on the passed BL settings and changes nothing
        /// else.
        /// </summary>
        protected override void SwitchOn(IViewNavigator viewNavigator, BLSettings settings)
        {
            settings.DeleteSuspicious = true;
        }
    }

    private sealed partial class AntiBannerRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        protected override ConfigurationState GetConfigurationState()
        {
            // The configuration state follows the Enabled flag of the settings object that
            // GetSettings returns.
            return SharedGetConfigurationState(antibannerSettings => antibannerSettings.Enabled);
        }

        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            // The null-conditional makes a missing component status yield null, which is not equal
            // to true, so the criterion is false until a status exists and reports availability.
            return () => _componentStatus?.StatusToIsAvailable() == true;
        }

        /// <summary>
        /// Besides returning the anti-banner settings, this subscribes to their Changed event so an
        /// edit triggers re-evaluation, and stores the unsubscription.
        /// </summary>
        protected override AntiBannerSettings GetSettings(IPlatformSettingsManager settingsManager)
        {
            var antibannerSettings = settingsManager.AntiBannerSettings;
            antibannerSettings.Changed += OnSettingsChanged;
            _clearSubscription = Disposable.Create(() => antibannerSettings.Changed -= OnSettingsChanged);

            return antibannerSettings;
        }
    }

    /// <summary>
    /// Shared by disk-space-related states: success means the feature is visible, and the disk
    /// space notification settings are the ones watched.
    /// </summary>
    private abstract class PerformanceToolsDiskSpaceSettingsRelatedRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            return () => _feature.IsVisible;
        }

        protected override DiskSpaceNotificationSettingsController GetSettings(IPlatformSettingsManager settingsManager)
        {
            var diskSpaceSettings = settingsManager.DiskSpaceNotificationSettings;
            diskSpaceSettings.Changed += OnSettingsChanged;
            _clearSubscription = Disposable.Create(() => diskSpaceSettings.Changed -= OnSettingsChanged);

            return diskSpaceSettings;
        }
    }

    private sealed partial class BrowserPluginExtensionsRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Removes the plugin-info handler so plugin changes no longer reach this state after
        /// disposal.
        /// </summary>
        protected override void OnDispose()
        {
            subscription.OnBrowserPluginsInfoChangedEvent -= OnBrowserPluginsInfoChangedEvent;
        }

        protected override ConfigurationState GetConfigurationState()
        {
            // The state is decided directly from visibility, On or Off, without going through
            // SharedGetConfigurationState.
            return _feature.IsVisible ? ConfigurationState.On : ConfigurationState.Off;
        }

        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            // The && short-circuits, so pluginInfos is scanned only after a successful query; an
            // empty plugin list or no installed plugin yields false.
            return () =>
                _browserPluginsInfoProvider.Value.GetBrowserPlugins(out var pluginInfos).IsOk() &&
                pluginInfos.Any(pluginInfo => pluginInfo.IsPluginInstalled);
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () => viewNavigator.ShowPluginSolutionsAndSafeBrowser();
        }
    }

    private sealed class FileShreddedRecommendedFeatureState : RecommendationAnnouncementsServiceRelatedFeatureState
    {
        /// <summary>
        /// The assertion documents that the shredder dialog is opened only for an available,
        /// unblocked feature.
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

    private sealed partial class IdentityTheftCheckRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        protected override ConfigurationState GetConfigurationState()
        {
            // Visibility alone decides the configuration here, unlike the account check, which
            // also excludes one product type.
            return SharedGetConfigurationState(() =>
            {
                var isVisible = _feature.IsVisible;

                return isVisible;
            });
        }

        /// <summary>
        /// Mirrors the email check: phone-number settings changes and storage changes both lead to
        /// re-evaluation, and _clearSubscription holds both removals.
        /// </summary>
        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            var compromisedPhoneNumbersSettings = settingsManager.CompromisedPhoneNumbersSettings;

            compromisedPhoneNumbersSettings.Changed += OnCompromisedPhoneSettingsChanged;

            detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent += OnStorageChangedEvent;

            _clearSubscription = Disposable.Create(
                () =>
                {
                    compromisedPhoneNumbersSettings.Changed -= OnCompromisedPhoneSettingsChanged;

                    detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent -=
                        OnStorageChangedEvent;
                });

            return () =>
            {
                // As with the email check, a single stored phone number that passes
                // RegularCheckAccountData is enough. Disabled settings short-circuit, so the
                // storage query is skipped.
                var isCompromisedPhoneEnabled = compromisedPhoneNumbersSettings.Enabled
                                                && phoneNumbersStorageService.Value
                                                    .GetAvailablePhoneNumbers().Where(CompromisedOverviewFilters.RegularCheckAccountData)
                                                    .Count() > 0;

                return isCompromisedPhoneEnabled;
            };
        }

        /// <summary>
        /// A blocked feature routes to the phone-number monitoring feature card; otherwise the
        /// compromised phone number welcome page opens.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                if (_feature.IsBlocked)
                {
                    TraceInformation("Feature is in blocked state, going to tile");
                    _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.MonitoringOfPhoneNumbers)!();
                }
                else
                {
                    viewNavigator.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
                }
            };
        }
    }

    private sealed partial class IntrusionPreventionRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        protected override ConfigurationState GetConfigurationState()
        {
            // The configuration state follows the Enabled flag of the application control settings
            // that GetSettings returns.
            return SharedGetConfigurationState(service => service.Enabled);
        }

        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            // Success depends only on whether HIPS is reported available, not on the settings.
            return () => hipsAvailabilityChecker.IsHipsAvailable;
        }

        /// <summary>
        /// Watches the application control settings; the same object is later handed to SwitchOn.
        /// </summary>
        protected override PragueProfileSettings<CHipsSettings> GetSettings(IPlatformSettingsManager settingsManager)
        {
            var hipsSettings = settingsManager.ApplicationControlSettings;
            hipsSettings.Changed += OnSettingsChanged;
            _clearSubscription = Disposable.Create(() => hipsSettings.Changed -= OnSettingsChanged);

            return hipsSettings;
        }

        /// <summary>
        /// Enabled is set before ApplyChanges so the applied change includes it; setting the flag
        /// alone would leave the profile unapplied.
        /// </summary>
        protected override void SwitchOn(IViewNavigator viewNavigator, PragueProfileSettings<CHipsSettings> settings)
        {
            settings.Enabled = true;
            settings.ApplyChanges();
        }
    }

    private sealed partial class PCSpeedUpRecommendedFeatureState :
        NavigationAwareBaseRecommendedFeatureState
    {
        protected override ConfigurationState GetConfigurationState()
        {
            // Reads IsAutoPerfScanEnabled from a fresh GetSettings call each time the
            // configuration is evaluated.
            return SharedGetConfigurationState(
                settingsController => settingsController.GetSettings().IsAutoPerfScanEnabled);
        }

        protected override Func<bool> CreateSuccessCriterion(IPlatformSettingsManager settingsManager)
        {
            // Success follows feature availability alone.
            return () => _feature.IsAvailable;
        }

        /// <summary>
        /// Uses a dedicated speed-up handler rather than OnSettingsChanged, and stores its removal
        /// in _clearSubscription.
        /// </summary>
        protected override UserNotificationSettingsController GetSettings(IPlatformSettingsManager settingsManager)
        {
            var speedUpComputerSettings = settingsManager.SpeedUpComputerSettings;
            speedUpComputerSettings.Changed += OnSpeedUpComputerSettingsChanged;
            _clearSubscription = Disposable.Create(() =>
                speedUpComputerSettings.Changed -= OnSpeedUpComputerSettingsChanged);

            return speedUpComputerSettings;
        }
    }

    private sealed class PasswordSafetyStatusRecommendedFeatureState :
        ZalsalioStatisticsRelatedRecommendedFeatureState
    {
        /// <summary>
        /// Success requires no weak passwords; for example, statistics with WeakCount 3 give false,
        /// and WeakCount 0 gives true.
        /// </summary>
        protected override bool GetSuccessCriterion(PasswordCheckStatistics checkStatistics)
        {
            return checkStatistics.WeakCount == 0;
        }
    }

    private sealed class PatchManagementRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Groups the product BL settings with the patch management settings; both are required and
        /// init-only, so every instance must set both in its initializer and cannot change them
        /// afterwards.
        /// </summary>
        private record AppUpdaterSettings
        {
            public required
                PragueProfileSettings<BLSettings>
                ProductSettings
            { get; init; }

            public required PatchManagementSettings PatchManagementSettings { get; init; }
        }
    }
}
