/*
 * Defines one nested feature-state class per recommended protection feature, and each one builds
 * its ConfigurationStateProvider by chaining calls on _feature. The first lambda fetches the
 * feature's settings object or service and hooks its change notifications. The matching
 * unsubscribe goes into _clearSubscription or into an overridden Dispose. A GetConfigurationResult
 * selector maps the fetched object to Configured or NotConfigured, ThenAfterSave supplies the edit
 * or action tied to saving, and trailing To calls add availability, visibility or component
 * conditions. The change handlers, such as OnSettingsChanged, live in the base classes.
 */
using NorveVia.Kis.UI.ProtectionScore.Models;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.Kis.Initialization;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Models.Services;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Monads;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.Kis.UI.Services.Settings.ServiceManager;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.ProtectionScore.Services;

[SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201", Justification = "Code style")]
[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310", Justification = "False positive on underscore")]
public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
{
    /// <summary>
    /// Counts as configured only when PatchManagementSettings is enabled and the product-wide
    /// BLSettings also has EnablePatchManagementBackgroundScan set; if either one is off, the
    /// result is NotConfigured.
    /// </summary>
    private sealed class PatchManagementRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Bundles the two settings objects into one value, because the ActionProvider lambda
        /// returns a single object and the later selector receives that object.
        /// </summary>
        private record AppUpdaterSettings
        {
            public required NorveVia.UI.Platform.Services.Settings.PragueProfileSettings<BLSettings> ProductSettings { get; init; }

            public required PatchManagementSettings PatchManagementSettings { get; init; }
        }

        /// <summary>
        /// The after-save step is typed on BLSettings and sets only
        /// EnablePatchManagementBackgroundScan, so PatchManagementSettings.Enabled is never
        /// assigned in this chain. The final gate is _feature.IsAvailable rather than IsVisible.
        /// </summary>
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
                {
                    // Both objects are read once and captured by the unsubscribe closure below, so
                    // the instances that receive handlers are the same ones detached later.
                    var productSettings = _settingsManager.ProductSettings;
                    var patchManagementSettings = _settingsManager.PatchManagementSettings;

                    // Force update BLSettings and PatchManagementTaskSettings in memory
                    productSettings.IsBulkApply = true;
                    patchManagementSettings.IsBulkApply = true;

                    // A Changed event from either settings object goes to the same
                    // OnSettingsChanged handler.
                    productSettings.Changed += OnSettingsChanged;
                    patchManagementSettings.Changed += OnSettingsChanged;

                    // Keeps both detach steps in one disposable, so a single dispose of
                    // _clearSubscription removes both handlers together.
                    _clearSubscription = Disposable.Create(() =>
                    {
                        productSettings.Changed -= OnSettingsChanged;
                        patchManagementSettings.Changed -= OnSettingsChanged;
                    });

                    return new AppUpdaterSettings { ProductSettings = productSettings, PatchManagementSettings = patchManagementSettings };
                })
               .GetConfigurationResult(static settings => settings.PatchManagementSettings.Enabled && settings.ProductSettings.GetSettings().EnablePatchManagementBackgroundScan
                   ? ConfigurationState.Configured
                   : ConfigurationState.NotConfigured)
               .ThenAfterSave(static (BLSettings settings) => settings.EnablePatchManagementBackgroundScan = true)
               .GetConfigurationResult()
               .To(() => _feature.IsAvailable);
    }

    /// <summary>
    /// Configured only when the DoNotTrack settings are enabled and their mode is
    /// Mode.MoreProtection; with Enabled true and any other mode, the result is still
    /// NotConfigured.
    /// </summary>
    private sealed class PrivateBrowsingRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// After save only Mode is set to MoreProtection and Enabled is left as it is, so a
        /// disabled component still reads as NotConfigured through the selector. The final gate is
        /// _feature.IsVisible.
        /// </summary>
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
               {
                   var doNotTrackSettings = _settingsManager.DoNotTrackSettings;

                   doNotTrackSettings.IsBulkApply = true;

                   doNotTrackSettings.Changed += OnSettingsChanged;

                   // The same local instance is subscribed, captured for unsubscribe and returned
                   // to the selector.
                   _clearSubscription = Disposable.Create(() => doNotTrackSettings.Changed -= OnSettingsChanged);

                   return doNotTrackSettings;
               })
               .GetConfigurationResult(static settings => settings.Enabled && settings.GetSettings().Mode == Mode.MoreProtection
                   ? ConfigurationState.Configured
                   : ConfigurationState.NotConfigured)
               .ThenAfterSave(static s => s.Mode = Mode.MoreProtection)
               .GetConfigurationResult()
               .To(() => _feature.IsVisible);
    }

    /// <summary>
    /// Requires both the CHipsSettings application control profile and remote control detection to
    /// be enabled. The final gate is _hipsAvailabilityChecker.IsHipsAvailable instead of a flag on
    /// the feature.
    /// </summary>
    private sealed class RemoteAccessDetectionRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        private record RemoteAccessDetectionSettings
        {
            public required PragueProfileSettings<CHipsSettings> AppControlSettings { get; init; }

            public required RemoteControlDetectionSettings RemoteControlSettings { get; init; }
        }

        /// <summary>
        /// ThenAfterSave receives two lambdas here: one reads AppControlSettings.Enabled and the
        /// other sets RemoteControlSettings.Enabled to true. The application control flag itself is
        /// never assigned in this chain.
        /// </summary>
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
                {
                    var applicationControlSettings = _settingsManager.ApplicationControlSettings;
                    var remoteControlDetectionSettings = _settingsManager.RemoteControlDetectionSettings;

                    applicationControlSettings.Changed += OnSettingsChanged;
                    remoteControlDetectionSettings.Changed += OnSettingsChanged;

                    // Both handlers are detached together when _clearSubscription is disposed.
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
                })
               .GetConfigurationResult(static settings => settings.AppControlSettings.Enabled && settings.RemoteControlSettings.Enabled
                   ? ConfigurationState.Configured
                   : ConfigurationState.NotConfigured)
               .ThenAfterSave(static settings => settings.AppControlSettings.Enabled, static settings => settings.RemoteControlSettings.Enabled = true)
               .GetConfigurationResult()
               .To(() => _hipsAvailabilityChecker.IsHipsAvailable);
    }

    /// <summary>
    /// Configured purely from the SafeMoney Enabled flag. Its after-save step calls Guard.Fail, so
    /// running a main action for this state is treated as unexpected.
    /// </summary>
    private sealed class SafeMoneyRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
                {
                    var safeMoneySettings = _settingsManager.SafeMoneySettings;
                    safeMoneySettings.Changed += OnSettingsChanged;

                    _clearSubscription = Disposable.Create(() => safeMoneySettings.Changed -= OnSettingsChanged);

                    return safeMoneySettings;
                })
               .GetConfigurationResult(static settings => settings.Enabled ? ConfigurationState.Configured : ConfigurationState.NotConfigured)
               .ThenAfterSave(() => Guard.Fail("Unexpected call for main action inside SafeMoneyRecommendedFeatureState"))
               .GetConfigurationResult()
               .To(() => _feature.IsVisible);
    }

    /// <summary>
    /// Configured when the encryption service lists at least one vault: a count of 0 gives
    /// NotConfigured, and 1 or more gives Configured. It starts the chain with To instead of
    /// ActionProvider and adds no after-save step.
    /// </summary>
    private sealed class SecretVaultRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .To(() =>
                {
                    // Reading Value creates the lazy events object, and Dispose checks this with
                    // IsValueCreated.
                    var cryptoEvents = _cryptoManagerEvents.Value;

                    // The mounted, unmounted, deleted, created, found-existing and failed disk
                    // events all go to the single OnCryptoDiskEvent handler.
                    cryptoEvents.OnCryptoDiskMountedEvent += OnCryptoDiskEvent;
                    cryptoEvents.OnCryptoDiskUnmountedEvent += OnCryptoDiskEvent;
                    cryptoEvents.OnCryptoDiskDeletedEvent += OnCryptoDiskEvent;
                    cryptoEvents.OnCryptoDiskCreatedEvent += OnCryptoDiskEvent;
                    cryptoEvents.OnFoundExistingCryptoDiskEvent += OnCryptoDiskEvent;
                    cryptoEvents.OnCryptoDiskFailedEvent += OnCryptoDiskEvent;

                    // Returns the encryption service whose GetVaultList count the selector checks.
                    return _encryptionService.Value;
                })
               .GetConfigurationResult(static service => service.GetVaultList().Count > 0 ? ConfigurationState.Configured : ConfigurationState.NotConfigured)
               .To(() => _feature.IsAvailable);

        /// <summary>
        /// Detaches the same six handlers that the provider lambda attached. Skipping this when the
        /// lazy value was never created avoids building the events object only to unsubscribe from
        /// it.
        /// </summary>
        public override void Dispose()
        {
            if (_cryptoManagerEvents.IsValueCreated)
            {
                var cryptoEvents = _cryptoManagerEvents.Value;

                cryptoEvents.OnCryptoDiskMountedEvent -= OnCryptoDiskEvent;
                cryptoEvents.OnCryptoDiskUnmountedEvent -= OnCryptoDiskEvent;
                cryptoEvents.OnCryptoDiskDeletedEvent -= OnCryptoDiskEvent;
                cryptoEvents.OnCryptoDiskCreatedEvent -= OnCryptoDiskEvent;
                cryptoEvents.OnFoundExistingCryptoDiskEvent -= OnCryptoDiskEvent;
                cryptoEvents.OnCryptoDiskFailedEvent -= OnCryptoDiskEvent;
            }

            base.Dispose();
        }
    }

    /// <summary>
    /// GetConfigurationResult is called without a selector here, and the after-save step fails
    /// through Guard.Fail. The final gate is _feature.IsVisible.
    /// </summary>
    private sealed class UnusedAppsRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
                {
                    var unwantedProductScanSettings = _settingsManager.UnwantedProductScanSettings;

                    // IsBulkApply is turned off for this settings object, while the patch
                    // management, private browsing and webcam states turn it on.
                    unwantedProductScanSettings.IsBulkApply = false;
                    unwantedProductScanSettings.Changed += OnSettingsChanged;

                    _clearSubscription = Disposable.Create(() => unwantedProductScanSettings.Changed -= OnSettingsChanged);

                    return unwantedProductScanSettings;
                })
               .ThenAfterSave(() => Guard.Fail("Unexpected call for main action inside UnusedAppsRecommendedFeatureState"))
               .GetConfigurationResult()
               .To(() => _feature.IsVisible);
    }

    /// <summary>
    /// Tracks the installation state of the Ksde service instead of a settings object. The current
    /// state is cached in _ksdeInstallationState, and changes arrive through
    /// OnKsdeInstallationStateChanged.
    /// </summary>
    private sealed class VpnRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .To(() =>
                {
                    var ksdeInstallationService = _ksdeInstallationServiceFactory.Value;
                    // The state is read before subscribing, so _ksdeInstallationState already
                    // holds a value even if no change event ever fires.
                    _ksdeInstallationState = ksdeInstallationService.GetInstallationState();

                    var ksdeInstallationEvents = _ksdeInstallationStateEventsSubscriptionFactory.Value;
                    ksdeInstallationEvents.InstallationStateChangedEvent += OnKsdeInstallationStateChanged;

                    // Only the installation events object is unsubscribed on dispose; the returned
                    // service has no handler attached.
                    _clearSubscription = Disposable.Create(() => ksdeInstallationEvents.InstallationStateChangedEvent -= OnKsdeInstallationStateChanged);

                    return ksdeInstallationService;
                })
               .GetConfigurationResult()
               .To(() => _feature.IsVisible);
    }

    /// <summary>
    /// Unlike most siblings, it adds no change subscription and no To gate. The provider is the web
    /// antivirus settings object, fetched from the service that _webAvServiceSettingsProvider
    /// returns.
    /// </summary>
    private sealed class WebAntivirusRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() => _webAvServiceSettingsProvider.GetWebAvSettingsService().GetWebAvSettings())
               .ThenAfterSave(static s =>
                {
                    // The flag is set through Enabled.Value, and returning s passes the edited
                    // settings object on.
                    s.Enabled.Value = true;
                    return s;
                })
               .GetConfigurationResult();
    }

    /// <summary>
    /// Gated twice: on HIPS availability and on WebcamControlManager reporting
    /// RequiredComponentsEnabled. After save, it sends _serviceManager a reapply action for
    /// SettingType.Service_Settings_AudioVideoDeviceControl, with a ServiceManagerSettingsHash
    /// built from 0.
    /// </summary>
    private sealed class WebCamAndMicProtectionRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => _feature
               .ActionProvider(() =>
                {
                    var audioVideoDeviceControlSettings = _settingsManager.AudioVideoDeviceControlSettings;

                    // Bulk apply is set and the handler is attached to the WebCamManagerService
                    // instance. Dispose removes OnSettingsChanged from that instance.
                    audioVideoDeviceControlSettings.IsBulkApply = true;
                    WebCamManagerService.GetInstance().SettingsChanged += OnSettingsChanged;

                    return audioVideoDeviceControlSettings;
                })
               .ThenAfterSave(() => _serviceManager.SendAction<AudioVideoDeviceControlSettings>(ServiceManagerAction.CreateReapplyAction(SettingType.Service_Settings_AudioVideoDeviceControl, new ServiceManagerSettingsHash(0))))
               .GetConfigurationResult()
               .To(() => _hipsAvailabilityChecker.IsHipsAvailable)
               .To(static (WebcamControlManager service) => service.RequiredComponentsEnabled);

        /// <summary>
        /// Removes the handler from the instance returned by WebCamManagerService.GetInstance(),
        /// the same place the provider lambda attached it, and then runs the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            WebCamManagerService.GetInstance().SettingsChanged -= OnSettingsChanged;
            base.Dispose();
        }
    }

    /// <summary>
    /// Builds on RecommendationAnnouncementsServiceTemplate from its base class instead of on
    /// _feature. The after-save step opens the WiFi analyzer through _viewNavigator, passing
    /// EmptyPurchaseScenario.Instance and true.
    /// </summary>
    private sealed class WiFiAnalyzerRecommendedFeatureState : RecommendationAnnouncementsServiceRelatedFeatureState
    {
        public override ConfigurationStateProvider GetConfigurationStateProvider()
            => RecommendationAnnouncementsServiceTemplate
               .ThenAfterSave(() => _viewNavigator.ShowWiFiAnalyzer(EmptyPurchaseScenario.Instance, true))
               .GetConfigurationResult();
    }
}
