/*
 * Registers the hard-drive health, license activation, safe banking, reporting, support, password
 * protection, KSN, encryption and privacy cleaner, file shredder, VPN, PUP and compromised-account
 * features in the dependency container. The methods share the `_container` field. Most of them
 * only add type, view and view-model registrations. Each feature gets its own initializer, and
 * `InitializeCompromisedFeatures` chains several of them. A few registrations depend on runtime
 * checks: the product's free-version flag picks the privacy cleaner profile, and the
 * compromised-accounts checks choose the email storage service and whether the free-mode
 * statistics sink is registered. `InitializeReports` overrides the base module and runs the base
 * registrations before its own.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common.Reporting;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.ManualCheck;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.Services.RequestHandlers;
using NorveVia.Kis.UI.Encryption.View;
using NorveVia.Kis.UI.Encryption.View.CreateVaultViews;
using NorveVia.Kis.UI.Encryption.ViewModel;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.Kis.UI.Encryption.ViewModel.VaultList;
using NorveVia.Kis.UI.FileShredder.Services;
using NorveVia.Kis.UI.FileShredder.View;
using NorveVia.Kis.UI.FileShredder.ViewModel;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.View;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel;
using NorveVia.Kis.UI.HardDriveHealthMonitor.View;
using NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.View;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;
using NorveVia.Kis.UI.Reporting.View.NotificationType.View;
using NorveVia.Kis.UI.Reporting.ViewModel.CryptojackingNotification;
using NorveVia.Kis.UI.SafeBanking.BrowserLaunch.View;
using NorveVia.Kis.UI.SafeBanking.BrowserLaunch.ViewModel;
using NorveVia.Kis.UI.SafeBanking.Feedback.View;
using NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;
using NorveVia.Kis.UI.SafeBanking.UrlList.View;
using NorveVia.Kis.UI.SafeBanking.UrlList.View.Pane;
using NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.CompromisedAccounts;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection;
using NorveVia.Kis.UI.Support.View;
using NorveVia.Kis.UI.Support.ViewModel;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Vpn.AdvancedSettings.View;
using NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel;
using NorveVia.Kis.UI.Vpn.ErrorMessageHandling.View;
using NorveVia.Kis.UI.Vpn.ErrorMessageHandling.ViewModel;
using NorveVia.Kis.UI.Vpn.Pricing.View;
using NorveVia.Kis.UI.Vpn.Pricing.ViewModel;
using NorveVia.Kis.UI.Vpn.Services;
using NorveVia.Kis.UI.Vpn.VpnIntegration.View;
using NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Ksn.View;
using NorveVia.Platform.UI.Ksn.ViewModel;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Main.IoC;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.ErrorReporting.IoC;
using NorveVia.UI.Platform.Reports.IoC.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Tasks.Avz;
using NorveVia.UI.Platform.Toasts.IoC;
using NorveVia.UI.Platform.Views.PasswordProtection.View;
using NorveVia.UI.Platform.Views.Support.ViewModel;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.Kis.UI {
    public partial class KisModule : PlatformModule {
        /// <summary>
        /// Only the main health monitor view model is requested with the Singleton lifetime. The
        /// report, history and backup windows are registered as view/view-model factory pairs
        /// instead.
        /// </summary>
        private void InitializeHardDriveMonitorTypes() {
            _container.RegisterType<HardDriveHealthMonitorViewModel>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<HardDriveHealthMonitorDetailedReportView, HardDriveHealthMonitorDetailedReportViewModel>();
            _container.RegisterViewAndViewModelFactory<HardDriveHealthMonitorHistoryView, HardDriveHealthMonitorHistoryViewModel>();

            _container.RegisterViewAndViewModelFactory<HardDriveHealthMonitorBackupWindow, HardDriveHealthMonitorBackupMainViewModel>();
            _container.RegisterViewAndViewModelFactory<LocalBackupFinishedWindow, LocalBackupFinishedViewModel>();
        }

        /// <summary>
        /// The scenario starter, activation launcher and password checker below use the
        /// Hierarchical lifetime. The callback and UCP factory take the container's default
        /// lifetime because no argument is passed.
        /// </summary>
        private void InitializeLicenseActivationTypes() {
            // The interface is mapped to the BL-backed starter, so code that resolves
            // `IHybridActivationScenarioStarter` gets `BlActivationScenarioStarter`.
            _container.RegisterType<IHybridActivationScenarioStarter,
                BlActivationScenarioStarter>(LifetimeType.Hierarchical);
            _container.RegisterType<ActivationStateChangedCallback>();
            _container.RegisterType<ILicenseActivationLauncher, LicenseActivationLauncher>(LifetimeType.Hierarchical);
            _container.RegisterType<MigrationProcessStarter>(LifetimeType.Singleton);
            _container.RegisterType<IUcpServicesFactory, UcpServicesFactory>();
        }

        /// <summary>
        /// The URL list page goes through `RegisterViewAndViewModelWithSafeModeStub`, as the vault
        /// list does in `InitializeEncryption`. The other safe banking windows and pages use plain
        /// factory registration.
        /// </summary>
        private void InitializeSafeBankingTypes() {
            // `IHypervisorStatus` comes in through `RegisterEkaService`, like the crypto and
            // shortcut managers in `InitializeEncryption`, rather than through `RegisterType` with
            // a concrete class.
            _container.RegisterEkaService<IHypervisorStatus>();
            _container.RegisterType<IProtectionManager, ProtectionAgentManager>();

            RegisterViewAndViewModelWithSafeModeStub<SafeBankingUrlListPage, SafeBankingUrlListViewModel>();
            _container.RegisterViewAndViewModelFactory<SafeBrowserLaunchFailedWindow, SafeBrowserLaunchFailedViewModel>();
            _container.RegisterViewAndViewModelFactory<SafeBankingFeedbackWindow, SafeBankingFeedbackViewModel>();

            _container.RegisterViewAndViewModelFactory<FeedbackTechnicalInformationView, FeedbackTechnicalInformationViewModel>();
            _container.RegisterViewAndViewModelFactory<SafeBankingFeedbackConfirmationView, SafeBankingFeedbackConfirmationViewModel>();

            _container.RegisterViewAndViewModelFactory<SafeBankingAddUrlPage, SafeBankingAddUrlViewModel>();
            _container.RegisterViewAndViewModelFactory<SafeBankingEditUrlPage, SafeBankingEditUrlViewModel>();

            // These pane views are registered without view models. The list page can host them as
            // plain views for its filled, empty and disabled or unsupported states.
            _container.RegisterView<ListFilled>();
            _container.RegisterView<ListEmpty>();
            // The pane types are written with a namespace path relative to `NorveVia.Kis.UI`, even
            // though their namespace is also imported above.
            _container.RegisterView<SafeBanking.UrlList.View.Pane.SelfDefenceDisabled>();
            _container.RegisterView<SafeBanking.UrlList.View.Pane.SslScanDisabled>();
            _container.RegisterView<SafeBanking.UrlList.View.Pane.SafeBankingDisabled>();
            _container.RegisterView<SafeBanking.UrlList.View.Pane.InvalidLicense>();
            _container.RegisterView<SafeBanking.UrlList.View.Pane.NoSupportedBrowser>();
        }

        /// <summary>
        /// The base registrations run first. Product kind and the legacy database source are then
        /// set before `ReportTypesInitializer.Run` receives the container, so anything that
        /// initializer resolves sees them.
        /// </summary>
        protected override void InitializeReports() {
            base.InitializeReports();

            // The grid metadata `Settings` class is fully qualified. Inside namespace
            // `NorveVia.Kis.UI`, a bare `Settings` would bind to the `NorveVia.Kis.UI.Settings`
            // namespace instead.
            NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.Settings.SetProductKind(ProductKind.Home);
            // `Services.` here resolves to `NorveVia.Kis.UI.Services`, because the code sits
            // inside `NorveVia.Kis.UI`.
            _container.RegisterType<ILegacyDbSource, Services.LegacyDbSource>();
            ReportTypesInitializer.Run(_container);
        }

        /// <summary>
        /// Each support window and page is added as a view plus its own view-model factory. Nothing
        /// here takes a lifetime argument.
        /// </summary>
        private void InitializeSupport() {
            _container.RegisterViewAndViewModelFactory<SupportWindow, SupportWindowViewModel>();
            _container.RegisterViewAndViewModelFactory<MainView, MainViewModel>();
            _container.RegisterViewAndViewModelFactory<SupportToolsView, SupportToolsViewModel>();
            _container.RegisterViewAndViewModelFactory<SendReportView, SendReportViewModel>();
            _container.RegisterViewAndViewModelFactory<PrivacyPolicyView, PrivacyPolicyViewModel>();
            _container.RegisterViewAndViewModelFactory<GatheredDataView, GatheredDataViewModel>();
            _container.RegisterViewAndViewModelFactory<SendBetaFeedbackView, SendBetaFeedbackViewModel>();
            _container.RegisterViewAndViewModelFactory<GatheredFeedbackDataView, GatheredFeedbackDataViewModel>();
        }

        private void InitializeProductPasswordProtection() {
            // `KisPrincipalsFactory` is mapped to the `BasePrincipalsFactory` base type, so
            // anything resolving the base factory gets this product's subclass.
            _container.RegisterType<BasePrincipalsFactory, KisPrincipalsFactory>();
            _container.RegisterViewAndViewModelFactory<CheckPasswordOnOpenSettingsPage, CheckPasswordViewModel>();

            // The `Services.Password` prefix picks the checker from
            // `NorveVia.Kis.UI.Services.Password` rather than the imported
            // `NorveVia.UI.Platform.Services.Password` namespace.
            _container.RegisterType<IPasswordAllowanceChecker, Services.Password.PasswordAllowanceChecker>(
                LifetimeType.Hierarchical);
        }

        private void InitializeKsn() {
            _container.RegisterType<IKsnAgreementService, KsnAgreementService>();
            _container.RegisterType<IKsnNetworkStatusProvider, KsnNetworkStatusProvider>();
            // Both online-services windows are paired with the same `OnlineServicesViewModel`
            // type, so each window gets that view model through its own factory registration.
            _container.RegisterViewAndViewModelFactory<OnlineServicesAboutCloudWindow, OnlineServicesViewModel>();
            _container.RegisterViewAndViewModelFactory<OnlineServicesWindow, OnlineServicesViewModel>();
        }

        /// <summary>
        /// The crypto manager, shortcut manager and crypto event subscription come through
        /// `RegisterEkaService`. The vault watchers, disk events, request handler and encryption
        /// service are requested as Singletons, while the settings storage and disk notifier use
        /// the default lifetime.
        /// </summary>
        private void InitializeEncryption() {
            _container.RegisterEkaService<ICryptoManager>();
            _container.RegisterEkaService<IShortcutManager>();
            _container.RegisterEkaService<CryptoManagerEventsSubscription>(LifetimeType.Singleton);

            _container.RegisterType<VaultMountRequestHandler>(LifetimeType.Singleton);

            _container.RegisterType<VaultMountWatcher>(LifetimeType.Singleton);
            _container.RegisterType<LegacyVaultConversionWatcher>(LifetimeType.Singleton);
            _container.RegisterType<CryptoDiskEvents>(LifetimeType.Singleton);

            _container.RegisterType<EncryptionService>(LifetimeType.Singleton);
            _container.RegisterType<EncryptionUserSettingsStorage>();
            _container.RegisterType<IDiskChangeNotifier, DiskChangeNotifier>();

            // The mount and unmount handlers are each registered wrapped in
            // `EncryptionRequestWrapper<T>`, one closed generic type per handler.
            _container.RegisterType<EncryptionRequestWrapper<VaultMountRequestHandler>>();
            _container.RegisterType<EncryptionRequestWrapper<VaultUnmountRequestHandler>>();

            _container.RegisterType<VaultCreationSession>();
            // The holder is not built by its constructor. When it is first resolved, the factory
            // resolves a `VaultCreationSession` (default lifetime, as registered just above) and
            // returns that session's `CreateHolder()` result. The holder is requested as a
            // Singleton.
            _container.RegisterType<VaultCreationSessionHolder>(LifetimeType.Singleton,
                new InjectionFactory(container => container.Resolve<VaultCreationSession>().CreateHolder()));

            //vault
            _container.RegisterViewAndViewModelFactory<ChangePasswordView, ChangePasswordViewModel>();
            _container.RegisterViewAndViewModelFactory<CreateVaultView, CreateVaultViewModel>();
            // The vault list uses the safe-mode stub registration, like the safe banking URL list
            // page, while the other vault dialogs below use plain factories.
            RegisterViewAndViewModelWithSafeModeStub<VaultView, VaultListViewModel>();

            // The privacy cleaner task is built by hand because its constructor needs a profile
            // name besides the three resolved services. The factory asks the container for
            // `ProductType` at resolution time. For example, when `IsFreeVersion()` returns true
            // the task gets `ProfileName.brinenoPCUNLOCKED_FREE`; otherwise it gets
            // `ProfileName.brinenoPCUNLOCKED`.
            _container.RegisterType<PrivacyCleanerTask>(new InjectionFactory((c) =>
            {
                var taskManager = c.Resolve<ITaskManager>();
                var taskStatisticsFactory = c.Resolve<StatisticWrapperFactory>();
                var taskStateEvents = c.Resolve<ITaskStateEventsSubscription>();
                var profileType = c.Resolve<ProductType>().IsFreeVersion()
                    ? ProfileName.brinenoPCUNLOCKED_FREE
                    : ProfileName.brinenoPCUNLOCKED;
                return new PrivacyCleanerTask(taskManager, taskStatisticsFactory, taskStateEvents, profileType);
            }));

            // The service is requested as a Singleton, while the task above is registered without
            // a lifetime argument.
            _container.RegisterType<PrivacyCleanerService>(LifetimeType.Singleton);

            _container.RegisterViewAndViewModelFactory<SearchingPage, SearchingViewModel>();
            _container.RegisterViewAndViewModelFactory<SearchingRestorePage, SearchingRestoreViewModel>();
            _container.RegisterViewAndViewModelFactory<RestoringSettingsPage, RestoringSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<CleaningPage, CleaningViewModel>();
            _container.RegisterViewAndViewModelFactory<PreviewingPage, PreviewingViewModel>();
            _container.RegisterViewAndViewModelFactory<PreviewingSettingsToRestorePage, PreviewingSettingsToRestoreViewModel>();
            _container.RegisterViewAndViewModelFactory<PrivacyCleanerFinishPage, PrivacyCleanerFinishViewModel>();
            // The finish and finish-restore pages share the `PrivacyCleanerFinishViewModel` type;
            // only the view differs.
            _container.RegisterViewAndViewModelFactory<PrivacyCleanerFinishRestorePage, PrivacyCleanerFinishViewModel>();

            _container.RegisterViewAndViewModelFactory<PasswordRequestView, PasswordRequestViewModel>();
            _container.RegisterViewAndViewModelFactory<RenameVaultView, RenameVaultViewModel>();
            // The path result message reuses `CreateVaultViewModel`, the same view-model type
            // registered for `CreateVaultView` earlier.
            _container.RegisterViewAndViewModelFactory<CreateVaultPathResultMessage, CreateVaultViewModel>();
            _container.RegisterViewAndViewModelFactory<RemoveInvalidVaultRequestDialog, RemoveInvalidVaultRequestDialogViewModel>();
            _container.RegisterViewAndViewModelFactory<NotEnoughDiskSpaceVaultConversionErrorDialog, NotEnoughDiskSpaceVaultConversionErrorDialogViewModel>();
            _container.RegisterViewAndViewModelFactory<VaultOperationErrorDialog, VaultOperationErrorDialogViewModel>();
            _container.RegisterViewAndViewModelFactory<LockVaultForcedlyDialog, LockVaultForcedlyDialogViewModel>();
            // The not-supported dialog is registered as a bare view with no view model.
            _container.RegisterView<EncryptionNotSupportedDialog>();
        }

        private void InitializeFileShredder() {
            _container.RegisterViewAndViewModelFactory<FileShredderWindow, FileShredderViewModel>();
            _container.RegisterType<FileShredderServiceHolder>(LifetimeType.Singleton);

            // `AvzScriptBuilder` is requested with the Hierarchical lifetime, next to the
            // Singleton shredder service holder.
            _container.RegisterType<AvzScriptBuilder>(LifetimeType.Hierarchical);
        }

        private void InitializeVpn() {
            // The facade service is requested as a Singleton. The VPN page and advanced settings
            // window get factory pairs.
            _container.RegisterType<KsdeFacadeService>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<VpnIntegrationPage, VpnIntegrationViewModel>();
            _container.RegisterViewAndViewModelFactory<VpnAdvancedSettingsWindow, VpnAdvancedSettingsViewModel>();
        }

        private void InitializePups() {
            _container.RegisterType<PupsCachedCategoryRankProvider>(LifetimeType.Hierarchical);
        }

        /// <summary>
        /// The email, phone number and bank card registrations run first. The cryptojacking and
        /// license-change notifications and the data comparer are added afterwards.
        /// </summary>
        private void InitializeCompromisedFeatures() {
            InitializeCompromisedAccounts();
            InitializeCompromisedPhoneNumber();
            InitializeCompromisedBankCard();

            _container.RegisterViewAndViewModelFactory<CryptojackingNotificationView, CryptojackingNotificationViewModel>();

            _container.RegisterViewAndViewModelFactory<LicenseParametersChangedNotificationView, LicenseParametersChangedViewModel>();
            _container.RegisterType<CompromisedAccountsDataComparer>(LifetimeType.Hierarchical);
        }

        private void InitializeCompromisedAccounts() {
            // The `AutomaticMode` value itself is put into the container, so consumers that
            // resolve `CompromisedAccountsFunctionalityMode` receive it.
            _container.RegisterInstance(CompromisedAccountsFunctionalityMode.AutomaticMode);
            _container.RegisterType<CompromisedAccountsCheckerService>(LifetimeType.Hierarchical);
            _container.RegisterType<CompromisedAccountsStatesService>(LifetimeType.Hierarchical);
            // The sink is registered through `RegisterOptionalService`, with the
            // `IsCompromisedAccountsFreeMode` method group passed as its condition.
            _container.RegisterOptionalService<CompromisedAccountsFreeModeStatisticsSink>(IsCompromisedAccountsFreeMode);

            _container.RegisterViewAndViewModelFactory<CompromisedAccountsManualCheckWelcomeView, CompromisedAccountsManualCheckWelcomeViewModel>();
            // One welcome view is registered with two view-model types. The type arguments follow
            // the order standard, then free.
            RegisterDoubleCompromisedAccountsView<
                CompromisedAccountsWelcomeView,
                CompromisedAccountsWelcomeViewModel,
                CompromisedAccountsWelcomeFreeViewModel>();
            // The check view is registered through the three-way helper, but all three view-model
            // arguments are the same type, so every variant gets
            // `CompromisedAccountsCheckViewModel`.
            RegisterTripleCompromisedAccountsView<
                CompromisedAccountsCheckView,
                CompromisedAccountsCheckViewModel,
                CompromisedAccountsCheckViewModel,
                CompromisedAccountsCheckViewModel>();
            // The result view has three distinct view models, in the order standard, free, manual
            // check, which extends the order used for the welcome view.
            RegisterTripleCompromisedAccountsView<
                CompromisedAccountsCheckResultView,
                CompromisedAccountsCheckResultViewModel,
                CompromisedAccountsCheckResultFreeViewModel,
                CompromisedAccountsManualCheckResultViewModel>();
            _container.RegisterViewAndViewModelFactory<BreachesFoundBalloonView, BreachesFoundBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<NoBreachFoundBalloonView, NoBreachFoundBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<SingleBreachFoundBalloonView, SingleBreachFoundBalloonViewModel>();
            _container.RegisterViewAndViewModelFactory<MultipleUserAccountsCompromisedBalloonView, MultipleUserAccountsCompromisedBalloonViewModel>();

            // The storage interface is bound once, either to the stub when
            // `IsCompromisedAccountsManualCheck()` is true or to the full service otherwise. Both
            // branches use the Hierarchical lifetime, so switching modes changes only the
            // implementation.
            if (IsCompromisedAccountsManualCheck()) {
                _container.RegisterType<ICompromisedEmailStorageService, CompromisedEmailStorageServiceStub>(LifetimeType.Hierarchical);
            } else {
                _container.RegisterType<ICompromisedEmailStorageService, CompromisedEmailStorageService>(LifetimeType.Hierarchical);
            }
        }
    }
}
