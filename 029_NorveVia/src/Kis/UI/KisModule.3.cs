/*
 * Registers the types for several product features in the shared dependency container
 * `_container`: activation parameter decryption, the Wi-Fi analyzer, the premium identity shield,
 * backup and restore, sales pitches, the protection score and the privacy cleaner. Each
 * `Initialize…` method covers one feature. It pairs views with their view models, exposes Eka
 * services through `RegisterEkaService`, and maps interfaces or concrete types to lifetimes. Most
 * methods only add registrations and resolve nothing. `InitializeActivationParamsDecryptor` is the
 * exception: outside release mode it resolves `ProductEnvironment`, so that type must already be
 * registered when it runs.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.View;
using NorveVia.Kis.UI.Backup.View.BackupWizard;
using NorveVia.Kis.UI.Backup.View.Restore;
using NorveVia.Kis.UI.Backup.View.Restore.FileVersions;
using NorveVia.Kis.UI.Backup.View.Restore.RestoreProgress;
using NorveVia.Kis.UI.Backup.View.Restore.TasksInStorage;
using NorveVia.Kis.UI.Backup.ViewModel;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Kis.UI.Localization;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PremiumServices.View;
using NorveVia.Kis.UI.PremiumServices.ViewModel.IdentityShield;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.View;
using NorveVia.Kis.UI.ProtectionScore.ViewModel;
using NorveVia.Kis.UI.Restore;
using NorveVia.Kis.UI.SalesPitches.Services;
using NorveVia.Kis.UI.SalesPitches.Services.Interfaces;
using NorveVia.Kis.UI.SalesPitches.Views;
using NorveVia.Kis.UI.SalesPitches.ViewModels;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionScore;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.Services;
using NorveVia.Kis.UI.WiFiAnalyzer.Services;
using NorveVia.Kis.UI.WiFiAnalyzer.View;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.UI;
using NorveVia.Platform.UI.Core.Picture;
using NorveVia.Platform.UI.Core.View;
using NorveVia.Platform.UI.Core.ViewModel;
using NorveVia.Platform.UI.Shell.Application;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.View;
using NorveVia.UI.Common.Converters;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.View;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kis.UI
{
#pragma warning disable S4795 // Unity container shouldn't be disposable
    public partial class KisModule : PlatformModule
    {
        /// <summary>
        /// Chooses which `IActivationParamsDecryptor` implementation the container hands out, and
        /// makes the choice once at registration time.
        /// </summary>
        private void InitializeActivationParamsDecryptor()
        {
            // The `&&` short-circuits, so in release mode `ProductEnvironment` is never resolved.
            // For example, a non-release build whose environment has
            // `IsThankPageParamsEncryptionIgnored` set to true takes the test branch; a release
            // build always takes the else branch, whatever that flag says.
            if (!NativeConstants.IsReleaseMode && _container.Resolve<ProductEnvironment>().IsThankPageParamsEncryptionIgnored)
            {
                // Uses the same hierarchical lifetime as the else branch, so consumers see no
                // difference in instance sharing between the two implementations.
                _container.RegisterType<IActivationParamsDecryptor, ActivationParamsDecryptorForTest>(LifetimeType.Hierarchical);
            }
            else
            {
                _container.RegisterType<IActivationParamsDecryptor, ActivationParamsDecryptor>(LifetimeType.Hierarchical);
            }
        }

        /// <summary>
        /// Wires the Wi-Fi analyzer page together with its native services and channel, router and
        /// verdict helpers.
        /// </summary>
        private void InitializeWifiAnalyzer()
        {
            _container.RegisterViewAndViewModelFactory<WiFiAnalyzerPage, WiFiAnalyzerViewModel>();

            // Both native Wi-Fi interfaces go through `RegisterEkaService` rather than
            // `RegisterType`.
            _container.RegisterEkaService<IWifiAnalyzer>();
            _container.RegisterEkaService<IWiFiNetworkStatistics>();

            // These four mappings pass no lifetime, so they get whatever default the
            // `RegisterType` overload applies.
            _container.RegisterType<IWifiChannelRangeProvider, WifiChannelRangeProvider>();
            _container.RegisterType<IWifiChannelProvider, WifiChannelProvider>();
            // The router detector types are written with their `RouterSettings.Services` namespace
            // path instead of relying on the using directives alone.
            _container.RegisterType<WiFiAnalyzer.RouterSettings.Services.IRouterAdminPageDetector, WiFiAnalyzer.RouterSettings.Services.RouterAdminPageDetector>();
            _container.RegisterType<IVerdictDecider, VerdictDecider>();
        }

        /// <summary>
        /// Registers the identity shield page and its two services.
        /// </summary>
        private void InitializePremiumIdentityShield()
        {
            _container.RegisterViewAndViewModelFactory<PremiumIdentityShieldPage, PremiumIdentityShieldPageViewModel>();

            // The launcher and the actions provider are singletons, so every consumer shares one
            // instance of each.
            _container.RegisterType<IIdentityShieldLauncher, IdentityShieldLauncher>(LifetimeType.Singleton);
            _container.RegisterType<IIdentityShieldActionsProvider, IdentityShieldActionsProvider>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Registers the whole backup and restore feature. The comment headings group the models,
        /// the view models and native services, the views, and the scanning services.
        /// </summary>
        private void InitializeBackup()
        {
            // `BackupFactory` is registered as an optional transient service and is given
            // `IsBackupAvailable` alongside it.
            _container.RegisterOptionalService<BackupFactory>(LifetimeType.Transient, IsBackupAvailable);

            // MODELS
            _container.RegisterType<StorageRepository>(LifetimeType.Singleton);
            // Repositories and watchers are singletons that hold shared state. The providers built
            // around them are transient, so each resolve gets a new instance.
            _container.RegisterType<BackupStorageProvider>(LifetimeType.Transient);
            _container.RegisterType<BackupStorageInfoMonitor>(LifetimeType.Singleton);
            _container.RegisterType<DriveListWatcher>(LifetimeType.Singleton);

            // There is one task repository, while the backup, restore and draft task providers
            // (next lines) are transient.
            _container.RegisterType<BackupTaskRepository>(LifetimeType.Singleton);
            _container.RegisterType<BackupTaskProvider>(LifetimeType.Transient);
            _container.RegisterType<RestoreTaskProvider>(LifetimeType.Transient);
            _container.RegisterType<BackupDraftTaskProvider>(LifetimeType.Transient);

            // VIEW MODELS
            _container.RegisterType<BackupWizardNavigationService>(LifetimeType.Singleton);
            // The password request decider is transient, but the restore state observer on the
            // next line is a singleton, so all restore views share one observer.
            _container.RegisterType<StoragePasswordRequestDecider>(LifetimeType.Transient);
            _container.RegisterType<RestoreProcessStateObserver>(LifetimeType.Singleton);
            _container.RegisterType<IRestoreConflictDecider, RestoreConflictDecider>(LifetimeType.Transient);

            // Each native backup interface, and each events-subscription type next to it, is
            // exposed through `RegisterEkaService`.
            _container.RegisterEkaService<IStorageManager>();
            _container.RegisterEkaService<StorageManagerEventsSubscription>();
            _container.RegisterEkaService<IBackupTasksProvider>();
            _container.RegisterEkaService<IDraftBackupTaskProvider>();
            _container.RegisterEkaService<BackupTasksProviderEventsSubscription>();
            _container.RegisterEkaService<DraftBackupTaskProviderEventsSubscription>();
            // The icon and display-type providers are singletons, so every restore view resolving
            // them gets the same instance.
            _container.RegisterType<RestoreItemIconProvider>(LifetimeType.Singleton);
            _container.RegisterType<DisplayTypeProvider>(LifetimeType.Singleton);

            // VIEWS
            _container.RegisterViewAndViewModelFactory<BackupPage, BackupViewModel>();
            _container.RegisterViewAndViewModelFactory<StorageList, StoragesListViewModel>();

            // `SelectRestoreFiles` shares its name with its enclosing namespace, so the type is
            // written with its namespace path; `SelectDestinationPath` further down is handled the
            // same way.
            _container.RegisterViewAndViewModelFactory<Backup.View.Restore.SelectRestoreFiles.SelectRestoreFiles, SelectRestoreFilesViewModel>();
            _container.RegisterViewAndViewModelFactory<SelectFilesByCategory, SelectFilesByCategoryViewModel>();
            _container.RegisterViewAndViewModelFactory<SelectFiles, SelectFilesViewModel>();
            _container.RegisterViewAndViewModelFactory<SelectStorage, SelectStorageViewModel>();
            _container.RegisterViewAndViewModelFactory<ScheduleSettings, ScheduleSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<TaskSettings, TaskSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<ConnectExistingBackupCopyDialog, ConnectExistingBackupCopyViewModel>();
            _container.RegisterViewAndViewModelFactory<FileVersions, FileVersionsViewModel>();
            _container.RegisterViewAndViewModelFactory<Backup.View.Restore.SelectDestinationPath.SelectDestinationPath, SelectDestinationPathViewModel>();
            _container.RegisterViewAndViewModelFactory<RestoreProgressView, RestoreProgressViewModel>();
            _container.RegisterViewAndViewModelFactory<TasksInStorage, TasksInStorageViewModel>();

            // SERVICES
            _container.RegisterType<BackupDiskScanner>();
            // The disk scanner, scanner, folder statistics task and `IFileSystem` mapping pass no
            // lifetime, so they get the overload's default.
            _container.RegisterType<Scanner>();
            _container.RegisterType<FolderStatisticTask>();
            _container.RegisterType<IFileSystem, FileSystem>();

            // `IWizardEventProvider` is a singleton, so all wizard parts resolve the same
            // provider.
            _container.RegisterType<IWizardEventProvider, WizardEventProvider>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Registers the sales pitches page, its technologies factory and its view launcher.
        /// </summary>
        private void InitializeSalesPitches()
        {
            _container.RegisterViewAndViewModelFactory<SalesPitchesPage, SalesPitchesPageViewModel>();

            // Both sales pitch services are singletons.
            _container.RegisterType<ITechnologiesFactory, TechnologiesFactory>(LifetimeType.Singleton);
            _container.RegisterType<ISalesPitchesViewLauncher, SalesPitchesViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Registers the protection score services and its three pages. The managers are transient,
        /// while the providers and the announcements service are singletons.
        /// </summary>
        private void InitializeProtectionScore()
        {
            _container.RegisterType<IRecommendedFeatureStatesProvider, RecommendedFeatureStatesProvider>(LifetimeType.Singleton);
            // `IRecommendedFeatureStatesFactory` is built by this lambda, not through the
            // singleton mapping on the previous line. That gives it its own
            // `RecommendedFeatureStatesProvider` instance, constructed from the resolving
            // container and a callback that does nothing with the state it receives.
            _container.RegisterType<IRecommendedFeatureStatesFactory>(LifetimeType.Singleton,
                new InjectionFactory(unityContainer => new RecommendedFeatureStatesProvider(unityContainer, recommendedFeatureState => { })));
            // The initializer and the manager service are transient, so each resolve creates a
            // fresh instance.
            _container.RegisterType<IProtectionScoreManagerInitializer, ProtectionScoreManagerInitializer>(LifetimeType.Transient);
            _container.RegisterType<IProtectionScoreManager, ProtectionScoreManagerService>(LifetimeType.Transient);
            _container.RegisterType<IProtectionScoreRecommendationAnnouncementsService, ProtectionScoreRecommendationAnnouncementsService>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<ProtectionScoreCategoriesPage, ProtectionScoreCategoriesViewModel>();
            _container.RegisterViewAndViewModelFactory<ProtectionScoreFulfillmentPage, ProtectionScoreFulfillmentViewModel>();
            _container.RegisterViewAndViewModelFactory<ProtectionScoreCategoryConfigurationPage, ProtectionScoreCategoryConfigurationViewModel>();
        }

        /// <summary>
        /// The privacy cleaner only needs the AVZ settings applier and event provider, and both are
        /// singletons.
        /// </summary>
        private void InitializePrivacyCleaner()
        {
            _container.RegisterType<AvzTaskSettingsApplier>(LifetimeType.Singleton);
            _container.RegisterType<IAvzEventProvider, AvzEventProvider>(LifetimeType.Singleton);
        }
    }
#pragma warning restore S4795 // Unity container shouldn't be disposable
}
