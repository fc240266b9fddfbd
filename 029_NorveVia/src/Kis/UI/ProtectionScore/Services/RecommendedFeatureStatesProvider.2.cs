/*
 * Holds the private nested types of the recommended-feature-state provider, each of which links
 * one product feature to a live source and reports its configuration state. The sources are
 * settings monitors, compromised-account storage events, protection component status and the
 * backup task list. Every concrete type follows one lifecycle: the constructor subscribes to
 * change events, the handlers call UpdateFeatureState to recompute, and OnDispose removes the same
 * subscriptions. GetConfigurationState maps the source to Configured, NotConfigured, NotApplicable
 * or Blocked, and GetMainAction returns the delegate that enables the feature or opens its page.
 * Two abstract bases share the application-settings and exclusion-settings monitor handling. Some
 * types wrap their source in OptionalService so that an unavailable source yields NotApplicable.
 */
using NorveVia.Kis.BL.Contracts.LicenseDetails;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Value;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.VPN.LicenseLimits;
using NorveVia.Kis.UI.VPN.Services;
using NorveVia.Kis.UI.VPN.VpnProvider;
using NorveVia.Platform.Interfaces.Log;
using NorveVia.Platform.NativeInterop.Eka.Bl.LicenseManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.Vpn.VpnStatusNotifier;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Fluent.Theme.Schemes.Platform.Drawing;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Collections.Generic;
using ProductLicenseState = NorveVia.Platform.NativeInterop.Eka.Bl.LicenseManager.ProductLicenseState;
using ProductType = NorveVia.Platform.UI.Shell.Services.ProductType;

namespace NorveVia.Kis.UI.ProtectionScore.Services;

public sealed partial class RecommendedFeatureStatesProvider : IRecommendedFeatureStatesProvider, IRecommendedFeatureStatesFactory
{
    #region Private Classes
    private sealed partial class AccountCheckRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Reports whether account checking is configured from two application settings plus the
        /// breach check of the compromised-email storage service. It recomputes when
        /// compromised-account settings or the detected-accounts storage change.
        /// </summary>
        public AccountCheckRecommendedFeatureState(
            ProductType productType,
            FeatureCardInfoMapper featureCardInfoMapper,
            IViewNavigator viewNavigator,
            Lazy<ICompromisedEmailStorageService> storageServiceProvider,
            Lazy<DetectedCompromisedAccountsStorageEventsSubscription> detectedCompromisedAccountsStorageEventsSubscription,
            Lazy<AccountOverviewFactory> accountOverviewFactory,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            FeaturePromoModeSelector promoModeSelector,
            IProtectionLevelProvider protectionLevelProvider,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.AccountCheck, originalFeatureConfiguration)
        {
            // settingsManager and the subscription are only used inside the OptionalService
            // lambdas, so they are checked up front rather than stored.
            Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.EnsureArgumentIsNotNull(detectedCompromisedAccountsStorageEventsSubscription, nameof(detectedCompromisedAccountsStorageEventsSubscription));

            // Kept for GetStatusForBlocked, which picks a different blocked status for SMB.
            _productType = productType;
            _featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardInfoMapper, nameof(featureCardInfoMapper));
#pragma warning disable CSE0008
            // The first lambda is the switcher, which requires both EmailProtectionEnabled and
            // EmailCheckEnabled. The second builds the criterion and does the event wiring, so the
            // subscriptions are made only when OptionalService runs that factory and not directly
            // in the constructor.
            _criterionProvider =
                new OptionalService<Func<bool>>(
                    () => settingsManager.AppSettings.EmailProtectionEnabled && settingsManager.AppSettings.EmailCheckEnabled,
                    () =>
                    {
                        var compromisedAccountsSettings = settingsManager.CompromisedAccountsSettings;
                        compromisedAccountsSettings.Changed += OnCompromisedAccountsSettingsChanged;
                        detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent += OnStorageChangedEvent;
                        // The captured settings instance and subscription are released by
                        // OnDispose. The field stays null if the factory never ran, which is why
                        // OnDispose uses a null-conditional call.
                        _clearSubscription = Disposable.Create(() =>
                        {
                            compromisedAccountsSettings.Changed -= OnCompromisedAccountsSettingsChanged;
                            detectedCompromisedAccountsStorageEventsSubscription.Value.OnStorageChangedEvent -= OnStorageChangedEvent;
                        });
                        // The criterion is the service's CheckForBreaches method group used as a
                        // Func<bool>. It is evaluated again on every GetConfigurationState call
                        // instead of being cached.
                        return storageServiceProvider.Value.CheckForBreaches;
                    });
#pragma warning restore CSE0008

            // Runs last so the first state is computed after the criterion and its subscriptions
            // are set up.
            UpdateFeatureState();
        }

        /// <summary>
        /// With no value from the option the result is NotApplicable. Otherwise the criterion
        /// decides: CheckForBreaches returning true gives Configured, and false gives
        /// NotConfigured.
        /// </summary>
        protected override ConfigurationState GetConfigurationState()
        {
            return _criterionProvider.ToOption().LiftToNullable(
                successCriterion => successCriterion() ? ConfigurationState.Configured : ConfigurationState.NotConfigured)
                .GetValueOrDefault(ConfigurationState.NotApplicable);
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                // For a blocked feature the action runs the tile navigation from
                // FeatureCardInfoMapper instead of opening the welcome page.
                if (_feature.IsBlocked)
                {
                    TraceInformation("Feature is in blocked state, going to tile");
                    _featureCardInfoMapper.GetNavigationAction(FeatureCardTileType.AccountCheck)();
                    return;
                }

                // An empty purchase scenario is passed, so no purchase flow is attached to this
                // navigation.
                viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance);
            };
        }

        /// <summary>
        /// SMB products report NotForProduct for a blocked account check; every other product type
        /// uses the base status.
        /// </summary>
        protected override FeatureState GetStatusForBlocked()
        {
            return _productType switch
            {
                ProductType.SMB => FeatureState.NotForProduct,

                _ => base.GetStatusForBlocked(),
            };
        }

        /// <summary>
        /// Null when the OptionalService factory never created the subscription.
        /// </summary>
        protected override void OnDispose()
        {
            _clearSubscription?.Dispose();
        }

        /// <summary>
        /// The new data and breach count are ignored; any storage change just triggers a full
        /// recompute.
        /// </summary>
        private void OnStorageChangedEvent(IList<DetectedCompromisedAccountData> newData, long addedBreachesCount)
        {
            UpdateFeatureState();
        }

        private void OnCompromisedAccountsSettingsChanged(object sender, EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private sealed partial class AdwareRemoverRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Tracks the DeleteSuspicious product setting: true means Configured, false means
        /// NotConfigured. There is no NotApplicable case here.
        /// </summary>
        public AdwareRemoverRecommendedFeatureState(
            IViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.AdwareRemover, originalFeatureConfiguration)
        {
            // Only the ProductSettings monitor is kept, and it is used for reading, applying and
            // event subscription.
            _productSettings = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).ProductSettings;
            _productSettings.Changed += OnSettingsChanged;

            UpdateFeatureState();
        }

        protected override ConfigurationState GetConfigurationState()
        {
            return _productSettings.GetSettings().DeleteSuspicious ? ConfigurationState.Configured : ConfigurationState.NotConfigured;
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            // The main action does not navigate. It enables DeleteSuspicious through Apply, and
            // the resulting Changed event recomputes the state.
            return () => _productSettings.Apply(settings => settings.DeleteSuspicious = true);
        }

        /// <summary>
        /// Mirrors the subscription made in the constructor.
        /// </summary>
        protected override void OnDispose()
        {
            _productSettings.Changed -= OnSettingsChanged;
        }

        private void OnSettingsChanged(object sender, System.EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private sealed partial class AntiBannerRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Ties AntiBanner to its protection component status. Settings are only reachable while
        /// that component reports itself available.
        /// </summary>
        public AntiBannerRecommendedFeatureState(
            IViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            ProtectionComponentInfoProvider protectionComponentInfoProvider,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.AntiBanner, originalFeatureConfiguration)
        {
            _protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider, nameof(protectionComponentInfoProvider));
#pragma warning disable CSE0008
            // The switcher reads _componentStatus, which is assigned further down, and the null
            // check covers the window before that assignment. A null status counts as unavailable.
            _antibannerSettings = new OptionalService<
                AntiBannerSettings>(
                switcher: () => _componentStatus?.StatusToIsAvailable() ?? false,
                service: () =>
                {
                    var antibannerSettings = settingsManager.AntiBannerSettings;
                    antibannerSettings.Changed += OnSettingsChanged;
                    // Set only when the factory runs, so OnDispose disposes it with a
                    // null-conditional call.
                    _clearSubscription = Disposable.Create(() => antibannerSettings.Changed -= OnSettingsChanged);
                    return antibannerSettings;
                });
#pragma warning restore CSE0008

            // The handler is attached before the current status is read so that a status change
            // cannot slip between the read and the subscription.
            _protectionComponentInfoProvider.OnComponentStatusChanged += OnComponentStatusChanged;
            _componentStatus = _protectionComponentInfoProvider.GetComponentStatus(ProtectionComponentType.AntiBanner);

            // Runs after _componentStatus is set, so the switcher sees the real initial status.
            UpdateFeatureState();
        }

        /// <summary>
        /// An unavailable component gives NotApplicable. Otherwise Enabled decides: true gives
        /// Configured, false gives NotConfigured.
        /// </summary>
        protected override ConfigurationState GetConfigurationState()
        {
            return _antibannerSettings.ToOption()
                .LiftToNullable(antibannerSettings => antibannerSettings.Enabled ? ConfigurationState.Configured : ConfigurationState.NotConfigured)
                .GetValueOrDefault(ConfigurationState.NotApplicable);
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                // When the component is unavailable the option holds no value, and the action does
                // nothing and writes no trace.
                _antibannerSettings.ToOption().Do(settings =>
                {
                    settings.Enabled = true;
                    TraceInformation("Set to enable");
                });
            };
        }

        /// <summary>
        /// Removes both the component-status handler and, if it was created, the settings
        /// subscription.
        /// </summary>
        protected override void OnDispose()
        {
            _protectionComponentInfoProvider.OnComponentStatusChanged -= OnComponentStatusChanged;
            _clearSubscription?.Dispose();
        }

        /// <summary>
        /// The provider raises this event for every component type, so other types are filtered out
        /// before the cached status is replaced.
        /// </summary>
        private void OnComponentStatusChanged(ProtectionComponentType componentType, FeatureId feature, ComponentStatus status)
        {
            if (componentType != ProtectionComponentType.AntiBanner)
            {
                return;
            }

            _componentStatus = status;
            UpdateFeatureState();
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private sealed partial class BackupAndRestoreRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Counts the backup tasks that are available and treats at least one as configured. A
        /// license block on creating new backups overrides that count.
        /// </summary>
        public BackupAndRestoreRecommendedFeatureState(
            ViewNavigator viewNavigator,
            BackupTaskWizardDataFactory backupTaskWizardDataFactory,
            BackupTaskProvider backupTaskProvider,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, ProductFeature.Backup, originalFeatureConfiguration)
        {
            // The concrete ViewNavigator is stored separately because the main action calls
            // ShowSelectFiles on it.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _backupTaskWizardDataFactory = Guard.EnsureArgumentIsNotNull(backupTaskWizardDataFactory, nameof(backupTaskWizardDataFactory));
            _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider, nameof(backupTaskProvider));
            _backupTaskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
            // The create-new sub-feature is looked up once here and then used for both the license
            // check and the action guard.
            _backupCreateNewFeature = productFeaturesProvider.GetFeatureById(ProductFeatureIds.Backup.BackupCreateNew);
            UpdateFeatureState();
        }

        protected override ConfigurationState GetConfigurationState()
        {
            // The license block is checked before the task count, so a blocked license reports
            // Blocked even when tasks exist.
            if (_backupCreateNewFeature.IsBlockedByLicense(true))
            {
                return ConfigurationState.Blocked;
            }

            // Zero available tasks gives NotConfigured, and one or more gives Configured.
            return _backupTaskProvider.Filters.AvailableTasks().Count > 0 ? ConfigurationState.Configured : ConfigurationState.NotConfigured;
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                // We shouldn't get here if feature is in blocked state
                if (_backupCreateNewFeature.IsAvailableAndNotBlocked())
                {
                    // Opens the file selection step of the wizard with data for a new task.
                    _viewNavigator.ShowSelectFiles(_backupTaskWizardDataFactory.FromNewTask());
                    return;
                }

                // Reached when the create-new feature is unavailable or blocked, and only a
                // warning is traced.
                TraceWarning("Unexpected call for MainAction inside BackupAndRestoreRecommendedFeatureState");
            };
        }

        protected override void OnDispose()
        {
            _backupTaskProvider.BackupTaskListChanged -= OnBackupTaskListChanged;
        }

        private void OnBackupTaskListChanged(object sender, System.EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private abstract partial class ApplicationSettingsRelatedRecommendedFeatureStateBase : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Shares the handling of one application-settings monitor; derived types supply
        /// IsSettingApplied and TurnOnSettings.
        /// </summary>
        protected ApplicationSettingsRelatedRecommendedFeatureStateBase(
            IViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            ProductFeature recommendedFeature,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
        {
            _applicationSettingsMonitor = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).ApplicationSettings;
            // Bulk apply is enabled on the shared ApplicationSettings monitor before the Changed
            // handler is attached.
            _applicationSettingsMonitor.IsBulkApply = true;
            _applicationSettingsMonitor.Changed += OnApplicationSettingsChanged;
        }

        /// <summary>
        /// The decision is delegated to IsSettingApplied on a fresh settings snapshot.
        /// </summary>
        protected override ConfigurationState GetConfigurationState()
        {
            return IsSettingApplied(_applicationSettingsMonitor.GetSettings()) ? ConfigurationState.Configured : ConfigurationState.NotConfigured;
        }

        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                TraceInformation("Try to turn on");
                // TurnOnSettings changes the settings object returned by GetSettings. Those
                // changes take effect only through the ApplyChangesSync call that follows, so the
                // order matters.
                TurnOnSettings(_applicationSettingsMonitor.GetSettings());

                // Applies synchronously, unlike the exclusion-settings variant, which calls
                // ApplyChanges.
                _applicationSettingsMonitor.ApplyChangesSync();
            };
        }

        protected override void OnDispose()
        {
            _applicationSettingsMonitor.Changed -= OnApplicationSettingsChanged;
        }

        private void OnApplicationSettingsChanged(object sender, System.EventArgs e)
        {
            UpdateFeatureState();
        }
    }

    private abstract partial class ExclusionSettingsRelatedRecommendedFeatureState : NavigationAwareBaseRecommendedFeatureState
    {
        /// <summary>
        /// Shares the handling of the exclusions-settings monitor. Derived types decide through
        /// IsEnabled and TurnOnSettings, and unlike the application-settings base this constructor
        /// computes the initial state itself.
        /// </summary>
        protected ExclusionSettingsRelatedRecommendedFeatureState(
            IViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            IProtectionLevelProvider protectionLevelProvider,
            FeaturePromoModeSelector promoModeSelector,
            ProductFeature recommendedFeature,
            OriginalFeatureConfiguration originalFeatureConfiguration)
            : base(viewNavigator, productFeaturesProvider, protectionLevelProvider, promoModeSelector, recommendedFeature, originalFeatureConfiguration)
        {
            _exclusionsSettingsMonitor = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).ExclusionsSettings;
            // Bulk apply is enabled on the ExclusionsSettings monitor before the Changed handler
            // is attached.
            _exclusionsSettingsMonitor.IsBulkApply = true;
            _exclusionsSettingsMonitor.Changed += OnExclusionsSettingsChanged;

            UpdateFeatureState();
        }

        protected override ConfigurationState GetConfigurationState()
        {
            var settings = _exclusionsSettingsMonitor.GetSettings();

            return IsEnabled(settings) ? ConfigurationState.Configured : ConfigurationState.NotConfigured;
        }

        /// <summary>
        /// TurnOnSettings receives the monitor itself rather than a settings snapshot, and
        /// ApplyChanges then commits whatever it changed.
        /// </summary>
        protected override Action GetMainAction(IViewNavigator viewNavigator)
        {
            return () =>
            {
                TraceInformation("Try to turn on");
                TurnOnSettings(_exclusionsSettingsMonitor);

                _exclusionsSettingsMonitor.ApplyChanges();
            };
        }

        protected override void OnDispose()
        {
            _exclusionsSettingsMonitor.Changed -= OnExclusionsSettingsChanged;
        }

        /// <summary>
        /// Any change to the exclusion settings recomputes the state; the event arguments are not
        /// inspected.
        /// </summary>
        private void OnExclusionsSettingsChanged(object sender, System.EventArgs e)
        {
            UpdateFeatureState();
        }
    }
    #endregion
}
