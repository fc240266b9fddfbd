/*
 * Fills the dependency injection container for the UI. UiModule overrides RegisterTypes, which
 * first registers shared services directly and then calls a chain of Initialize helpers grouped by
 * feature area. Those helpers add native services through RegisterEkaService, UI services through
 * RegisterType or MapInterface, and view and view model pairs through
 * RegisterViewAndViewModelFactory. Some steps resolve objects while registration is still running:
 * the help info, the menu panel controller, and the finalization and warmup stages. So the types
 * these steps need must already be registered when RegisterTypes reaches them. Other entries are
 * conditional or computed, such as optional services gated on an installed feature, a Lazy wrapper
 * for the license state provider, and factories that derive CryptoModuleType and IpmProductType
 * from other resolved services.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.AboutWindow.ViewModel;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Wizards.ResetSettings.View;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.Kart.UI.Agreements.View;
using NorveVia.Kart.UI.Agreements.ViewModel;
using NorveVia.Kart.UI.Alerts;
using NorveVia.Kart.UI.Bootstrapping;
using NorveVia.Kart.UI.Common.Help;
using NorveVia.Kart.UI.Dashboard.View;
using NorveVia.Kart.UI.Dashboard.ViewModel;
using NorveVia.Kart.UI.Encryption;
using NorveVia.Kart.UI.Ipm.News.View;
using NorveVia.Kart.UI.Ipm.News.ViewModel;
using NorveVia.Kart.UI.Ipm.Services;
using NorveVia.Kart.UI.MainWindow.MainMenu;
using NorveVia.Kart.UI.Promo.View;
using NorveVia.Kart.UI.Promo.ViewModel;
using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Protection.View;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kart.UI.Reports.View;
using NorveVia.Kart.UI.Reports.ViewModel;
using NorveVia.Kart.UI.Requests.Services;
using NorveVia.Kart.UI.Scan;
using NorveVia.Kart.UI.Scan.View;
using NorveVia.Kart.UI.Scan.ViewModel;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.AsyncRequests.Alerts;
using NorveVia.Kart.UI.Services.AsyncRequests.Requests;
using NorveVia.Kart.UI.Services.Balloons;
using NorveVia.Kart.UI.Services.Navigation;
using NorveVia.Kart.UI.Services.Network;
using NorveVia.Kart.UI.Services.Notices;
using NorveVia.Kart.UI.Services.Registration;
using NorveVia.Kart.UI.Services.Scan;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kart.UI.Services.Statistics;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.Kart.UI.Settings.View;
using NorveVia.Kart.UI.Settings.View.BlockedItems;
using NorveVia.Kart.UI.Settings.View.ExploitPrevention;
using NorveVia.Kart.UI.Settings.View.Exclusions;
using NorveVia.Kart.UI.Settings.View.Notifications;
using NorveVia.Kart.UI.Settings.View.PasswordProtection;
using NorveVia.Kart.UI.Settings.View.Proxy;
using NorveVia.Kart.UI.Settings.View.RemediationEngine;
using NorveVia.Kart.UI.Settings.View.SettingsControl;
using NorveVia.Kart.UI.Settings.View.SharedFolders;
using NorveVia.Kart.UI.Settings.View.TypeObjects;
using NorveVia.Kart.UI.Settings.ViewModel;
using NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.Kart.UI.Settings.ViewModel.ExploitPrevention;
using NorveVia.Kart.UI.Settings.ViewModel.Exclusions;
using NorveVia.Kart.UI.Settings.ViewModel.Notifications;
using NorveVia.Kart.UI.Settings.ViewModel.PasswordProtection;
using NorveVia.Kart.UI.Settings.ViewModel.Proxy;
using NorveVia.Kart.UI.Settings.ViewModel.RemediationEngine;
using NorveVia.Kart.UI.Settings.ViewModel.SettingsControl;
using NorveVia.Kart.UI.Settings.ViewModel.SharedFolders;
using NorveVia.Kart.UI.Settings.ViewModel.TypeObjects;
using NorveVia.Kart.UI.Statistics.View;
using NorveVia.Kart.UI.Statistics.ViewModel;
using NorveVia.Kart.UI.Support.View;
using NorveVia.Kart.UI.Support.ViewModel;
using NorveVia.Kart.UI.Toasts;
using NorveVia.Kart.UI.Trial.View;
using NorveVia.Kart.UI.Trial.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Certificates;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product.KsnClient;
using NorveVia.Platform.NativeInterop.Eka.Product.Nsb;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Product.Utils;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.UI.Alerts;
using NorveVia.Platform.UI.Dashboard.Services;
using NorveVia.Platform.UI.Protection;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.SystemInfo.View;
using NorveVia.Platform.UI.SystemInfo.ViewModel;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.Scheme;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Controls;
using NorveVia.UI.Platform.Services.Controls.Browser;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.PathBrowsing.Services;
using RequestsViewLauncherInterface =
    NorveVia.Kart.UI.Requests.Services.IRequestsViewLauncher;
using RequestsViewLauncherClass =
    NorveVia.Kart.UI.Requests.Services.RequestsViewLauncher;

namespace NorveVia.Kart.UI
{
    /// <summary>
    /// Feature-specific module built on the shared PlatformModule base; the base supplies
    /// _container and the virtual InitializeReports that this class extends.
    /// </summary>
    public sealed class UiModule : NorveVia.Kis.UI.PlatformModule
    {
        public UiModule( IUnityContainer container ) : base( container )
        {
        }


        /// <summary>
        /// Order matters here because registration and resolution are mixed. InitializeHelp,
        /// RegisterMenuPanelViews, InitializeFinalizationSteps and InitializeWarmupSteps each
        /// resolve something from the container while registration is still running. For example,
        /// the menu controller at the end refers to pages that InitializeProtection,
        /// InitializeScans, InitializePremium and InitializeStatistics have already registered by
        /// then.
        /// </summary>
        protected override void RegisterTypes()
        {
            // Registers ViewNavigator once and chains a mapping for IProtectionViewLauncher onto
            // it. Together with the later mappings for IRebootConfirmationViewLauncher and
            // IPlatformViewNavigator, four interfaces in this method lead to ViewNavigator.
            _container.RegisterType< IViewNavigator, ViewNavigator >( LifetimeType.Singleton ).MapInterface< IProtectionViewLauncher, ViewNavigator >();

            _container.RegisterType< ToastActions >( LifetimeType.Singleton );
            _container.RegisterType< INavigateToTargetService, NavigateToTargetService >( LifetimeType.Singleton );
            _container.RegisterType< IVirtualDesktops, NorveVia.UI.Platform.Services.ViewNavigation.VirtualDesktops >( LifetimeType.Singleton );

            _container.RegisterType< ISecureInputService, NorveVia.Platform.UI.Services.DummySecureInputService >( LifetimeType.Singleton );

            _container.RegisterType< MemoryMonitoryController >( LifetimeType.Singleton );
            // Whether IThreatsInfoProvider is offered depends on the delegate, which asks
            // IProductFeatureProvider whether the file threat protection feature is installed.
            // InitializeBackup gates IRollbackInfoProvider and IThreatsOperations on the same
            // check, so changing the feature test here without changing it there splits their
            // availability.
            _container.RegisterEkaOptionalService<IThreatsInfoProvider>(() => _container.Resolve<IProductFeatureProvider>().IsProductFeatureInstalled(KesProductFeatures.FileThreatProtectionFeature));
            _container.RegisterEkaService<IThreadVisibilityController>();

            _container.RegisterType< IActiveDisinfectionWatcher, ActiveDisinfectionWatcher >( LifetimeType.Singleton );

            // Mapped rather than registered, so it reuses the ViewNavigator entry set up above
            // instead of naming a second implementation.
            _container.MapInterface< IRebootConfirmationViewLauncher, ViewNavigator >();

            _container.MapInterface< IPlatformViewNavigator, ViewNavigator >();
            _container.RegisterType< IFileSystemPathItemProvider, FileSystemPathItemProvider >();


            _container.RegisterType< KartOtherFeaturesViewLauncher >( LifetimeType.Singleton );

            _container.RegisterType< IThreadDriverVisibilityController, ThreadDriverVisibilityController >( LifetimeType.Singleton );

            // Points IPathBrowseDialogLauncher at the KartOtherFeaturesViewLauncher registered a
            // few lines earlier, so one launcher class also serves path browse dialogs.
            _container.MapInterface< IPathBrowseDialogLauncher, KartOtherFeaturesViewLauncher >();
            // ContainerControlled lifetime, unlike the Singleton registrations around it; keep the
            // lifetime argument if the implementation is swapped.
            _container.RegisterType< IUiStateProvider, UiStateProvider >( LifetimeType.ContainerControlled );
            _container.RegisterType< NorveVia.Kis.UI.Services.ProductEvents >( LifetimeType.Singleton );
            _container.RegisterType< ITimeProvider, SystemTimeProvider >( LifetimeType.ContainerControlled );

            _container.RegisterType< INoticeProvider, NoticeProvider >();
            _container.RegisterEkaService<IMultiProductNotificationLock>();

            _container.RegisterLocalEkaService<IUrlNormalizer>();

            _container.RegisterType< IUriSchemeVerifier, UriSchemeVerifier >( LifetimeType.Singleton );

            _container.RegisterEkaService<IPasswordCrypt>();
            _container.RegisterEkaService<IMailController>();
            _container.RegisterType< ProductUiStatisticsSender >( LifetimeType.Singleton );

            _container.RegisterEkaService< IKesTrialEventsCollector >();
            _container.RegisterType< RegistrationEventsHandler >( LifetimeType.Singleton );

            // Runs first among the Initialize helpers, and that helper resolves KartHelpInfo
            // immediately. Anything KartHelpInfo depends on must therefore be registered by the
            // base module or by the lines above.
            InitializeHelp();
            InitializeScans();
            InitializeProgressTaskBar();
            InitializeDashboard();
            InitializeExploitPrevention();
            
            InitializeBehaviourDetection();
            InitializeRemediationEngine();
            InitializeBackup();
            InitializeReportsAndQuarantineSettings();
            InitializeInterfaceSettings();
            InitializeKsn();
            InitializeBalloons();
            InitializeSupport();
            InitializeAbout();
            InitializeAlerts();
            InitializeRequests();
            InitializeExclusions();
            InitializeProtection();
            InitializeStatistics();
            InitializePremium();
            InitializePasswordProtection();
            InitializeSettings();
            InitializeReports();
            RegisterClaim();
            RegisterMenuPanelViews();
            InitializeIpm();
            InitializeEncryption();
            InitializeAgreements();
            // Lets consumers take a Lazy of IActiveLicenseStateProvider, so the provider is not
            // resolved until Value is first read. The method group passed to Lazy resolves the
            // provider from the container handed to the factory at that moment.
            _container.RegisterType< Lazy< IActiveLicenseStateProvider >>( new InjectionFactory( c => new Lazy< IActiveLicenseStateProvider >( c.Resolve< IActiveLicenseStateProvider >    )));

            // Placed after the feature helpers so the request queues and dispatchers are
            // registered once the alert and request services they work with exist.
            RegisterAsyncRequestDispatchers();
            InitializeFinalizationSteps();
            InitializeWarmupSteps();
            _container.RegisterViewAndViewModelFactory< DeviceGuardWarning, DeviceGuardWarningViewModel >();
        }

        /// <summary>
        /// Sets up the request queues before mapping the two abstract dispatcher base types to
        /// their concrete classes, so the queues are in the container before either dispatcher is
        /// registered.
        /// </summary>
        private void RegisterAsyncRequestDispatchers()
        {
            RegisterRequestQueues();
            _container.RegisterType< BaseAsyncRequestDispatcher, AsyncRequestDispatcher >( LifetimeType.Singleton );
            _container.RegisterType< BaseAlertRequestDispatcher, AlertRequestDispatcher >( LifetimeType.Singleton );
        }

        /// <summary>
        /// Resolves the finalization stage during registration and hands it six step types in this
        /// order. The stage must already be resolvable here, and each step type is named by type
        /// only, leaving its creation to the stage.
        /// </summary>
        private void InitializeFinalizationSteps()
        {
            var initializationStage = _container.Resolve< FinalizationActionsStageBase >();
            initializationStage.RegisterStep< AutoTestFacadeInitializationStep >();
            initializationStage.RegisterStep< ThemesInitializationStep >();
            initializationStage.RegisterStep< StartRequestsProcessingStep >();
            initializationStage.RegisterStep< SubscribeOnProductEventsStep >();
            initializationStage.RegisterStep< StartMonitoringServicesStep >();
            initializationStage.RegisterStep< OnboardingInitializationStep >();
        }

        /// <summary>
        /// Same pattern as the finalization stage, but the warmup stage gets only the step that
        /// publishes that warmup has finished.
        /// </summary>
        private void InitializeWarmupSteps()
        {
            var initializationStage = _container.Resolve< WarmupUiStage >();
            initializationStage.RegisterStep< PublishWarmupFinishedStep >();
        }

        private void InitializeProtection()
        {
            _container.RegisterType< IPromotedGroupsProvider, PromotedGroupsProvider >();
            // ProtectionPage must stay registered here because RegisterMenuPanelViews links
            // ProtectionItem to this page's full type name.
            _container.RegisterViewAndViewModelFactory< ProtectionPage, ProtectionViewModel >();
        }

        private void InitializeStatistics()
        {
            _container.RegisterViewAndViewModelFactory< StatisticsPage, StatisticsViewModel >();
            // Registered next to the statistics page so the activity report service the page
            // relies on is in the container.
            _container.RegisterEkaService< IActivityReport >();
        }

        private void InitializePremium()
        {
            // Besides the promo page, this area registers the migration manager and its
            // distributive events subscription, plus the trial migration window.
            _container.RegisterEkaService< IKesKartMigrationManager >();
            _container.RegisterEkaService< KesKartMigrationDistributiveEventsSubscription >();
            _container.RegisterViewAndViewModelFactory< PromoPage, PromoViewModel >();
            _container.RegisterViewAndViewModelFactory< TrialMigrationWindow, TrialMigrationViewModel >();
        }

        private void RegisterClaim()
        {
            // IMailer uses the local variant of the native service registration, while the
            // complaint event publisher uses the regular one.
            _container.RegisterLocalEkaService< IMailer >();
            _container.RegisterEkaService<IComplainEventPublisher>();
        }

        private void RegisterMenuPanelViews()
        {
            // The controller is resolved and filled inside the delegate handed to
            // Executers.InUiSync, so when and on which thread this runs is up to that executer.
            // Each call pairs a menu item type with the FullName string of a page type. Renaming
            // or moving a page class changes that string, and the page has to match the one
            // registered with RegisterViewAndViewModelFactory.
            Executers.InUiSync( () => {
                                                                var controller = _container.Resolve< MenuPanelViewsController >();
                                                                controller.RegisterMenuAwareView( typeof( ProtectionItem ), typeof( ProtectionPage ).FullName );
                                                                controller.RegisterMenuAwareView( typeof( ScanItem ), typeof( ScanTaskManagerView ).FullName );
                                                                controller.RegisterMenuAwareView( typeof( PromoItem ), typeof( PromoPage ).FullName );
                                                                controller.RegisterMenuAwareView( typeof( StatisticsItem ), typeof( StatisticsPage ).FullName );
                                                            } );
        }

        private void InitializeSettings()
        {
            // Registers the main settings page, then one page and view model pair per settings
            // section. Each section page needs its own line here before it can be created through
            // the factory.
            _container.RegisterViewAndViewModelFactory< SettingsPage, SettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< TypeObjectsSettingsPage, TypeObjectsSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< SharedFoldersSettingsPage, SharedFoldersSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< ExploitPreventionSettingsPage, ExploitPreventionSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< RemediationEngineSettingsPage, RemediationEngineSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< ProxySettingsPage, ProxySettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< PasswordProtectionSettingsPage, PasswordProtectionSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< ExclusionsSettingsPage, ExclusionsSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< BlockedItemsSettingsPage, BlockedItemsSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< NotificationsSettingsPage, NotificationsSettingsViewModel >();
            _container.RegisterViewAndViewModelFactory< KartSettingsControlPage, KartSettingsControlViewModel >();
            // Registered without a condition, unlike the application info provider on the next
            // line, which is gated by the IsNotSafeMode delegate.
            _container.RegisterEkaService<IForbiddenApps>();
            // Offered only outside safe mode, as the sibling products offer it.
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>( IsNotSafeMode );
            _container.RegisterViewAndViewModelFactory< ResetSettingsWizard, ResetSettingsWizardViewModel >();
            // The settings control launcher is held as a Singleton, while the proxy credentials
            // launcher below has no lifetime argument.
            _container.RegisterType< ISettingsControlViewLauncher, SettingsControlViewLauncher >( LifetimeType.Singleton );
            _container.RegisterType< IProxyCredentialsViewLauncher, ProxyCredentialsViewLauncher >();
        }

        private void InitializeExclusions()
        {
            // The native system store traits and Nsb facade services are registered before
            // ThreatExclusionsController, next to the controller that works with them.
            _container.RegisterEkaService<ISystemStoreTraitsProvider>();
            _container.RegisterEkaService<INsbFacade>();

            _container.RegisterType< ThreatExclusionsController >( LifetimeType.ContainerControlled );
            // The factory builds AsyncLazyFactory around a CpuCountLimitedConcurrencyTaskFactory
            // taken from the container. It resolves that through the captured _container rather
            // than the lambda's parameter.
            _container.RegisterType< AsyncLazyFactory >( container => new AsyncLazyFactory( _container.Resolve<CpuCountLimitedConcurrencyTaskFactory>()   ) );
        }

        private void InitializeInterfaceSettings()
        {
            // Notification services come from the base module's RegisterNotificationsServices, and
            // the mail sender used by interface settings is added beside them.
            RegisterNotificationsServices();
            _container.RegisterEkaService< IMailSender >();
        }

        private void InitializeSupport()
        {
            _container.RegisterEkaService< ICryptoModuleTypeProvider >();
            // CryptoModuleType is registered as a value, not as a class to construct. The factory
            // asks ICryptoModuleTypeProvider, registered on the line above, for
            // GetCryptoModuleType, so consumers can depend on the enum directly.
            _container.RegisterType< CryptoModuleType >( LifetimeType.Singleton, new InjectionFactory( c => c.Resolve< ICryptoModuleTypeProvider >().GetCryptoModuleType() ) );
            // Three support views are registered: the window, its main view and its agreements
            // view, each with its own view model.
            _container.RegisterViewAndViewModelFactory< SupportWindow, SupportWindowViewModel >();
            _container.RegisterViewAndViewModelFactory< SupportMainView, SupportMainViewModel >();
            _container.RegisterViewAndViewModelFactory< SupportAgreementsView, SupportAgreementsViewModel >();
        }

        private void InitializeAbout()
        {
            _container.RegisterViewAndViewModelFactory< AboutWindowView, AboutWindowViewModel >();
        }

        private void InitializeAlerts()
        {
            // The product exit locker is registered as a native service alongside the alert queue
            // and dispatcher singletons.
            _container.RegisterEkaService<IProductExitLocker>();
            _container.RegisterType< CancelAlertService >( LifetimeType.Singleton );
            _container.RegisterType< NotificationViewStatistics >( LifetimeType.Singleton );
            _container.RegisterType< AlertQueueWithCancelation >( LifetimeType.Singleton );
            // KartAlertDispatcher serves IAlertDispatcher, and the next line maps the
            // PlatformAlertDispatcher type onto it too, so platform code asking for the base
            // dispatcher gets this class.
            _container.RegisterType< IAlertDispatcher, KartAlertDispatcher >( LifetimeType.Singleton );
            _container.MapInterface< PlatformAlertDispatcher, KartAlertDispatcher >();
        }

        private void InitializeKsn()
        {
            // ProtectionLevelProvider comes from the shared Kis services namespace and is
            // registered with the Ksn group. The rest of this method is native Ksn and cloud
            // services, plus the Kis Ksn agreement service at the end.
            _container.RegisterType< IProtectionLevelProvider, NorveVia.Kis.UI.Services.ProtectionLevelProvider >();
            _container.RegisterEkaService<IModuleInfoProvider>();
            _container.RegisterEkaService<IModuleKsnInfoProvider>();
            _container.RegisterEkaService<IKsnNetworkInfoProvider>();
            _container.RegisterEkaService<IKsnAgreementProvider>();
            _container.RegisterEkaService<ICloudInfoService>();
            _container.RegisterEkaService<IKsnStatusProvider>();
            _container.RegisterEkaService<IKsnAgreementManager>();
            _container.RegisterEkaService<IPersonalCloudStatusProvider>();
            _container.RegisterEkaService<PersonalCloudStatusEventsSubscription>();
            _container.RegisterType<NorveVia.Kis.UI.Services.Ksn.IKsnAgreementService, NorveVia.Kis.UI.Services.Ksn.KsnAgreementService>();
        }

        private void InitializeReportsAndQuarantineSettings()
        {
            // The native report cleaner proxy is registered first, with the ContainerControlled
            // cleaner for reports and quarantine beside it.
            _container.RegisterEkaService<IReportCleanerProxy>();
            _container.RegisterType< IReportsAndQuarantineCleaner, ReportsAndQuarantineCleaner >( LifetimeType.ContainerControlled );
        }

        private void InitializeHelp()
        {
            _container.RegisterEkaService<ISiteAvailabilityProvider>();
            _container.RegisterType< IHelpUrlProvider, KartHelpUrlProvider >();
            // HelpProvider.HelpInfo is static, so this assignment takes effect for the whole
            // process as soon as InitializeHelp runs. It also happens during registration, not at
            // first use.
            HelpProvider.HelpInfo = _container.Resolve<KartHelpInfo>();
        }

        private void InitializeScans()
        {
            // Optional native checker for queued Ods tasks, with QueuedOdsTaskChecker registered
            // below as the UI side service that implements IQueuedOdsTaskCheckerService.
            _container.RegisterEkaOptionalService<IQueuedOdsTaskChecker>();
            _container.RegisterType< IQueuedOdsTaskCheckerService, QueuedOdsTaskChecker >();
            _container.RegisterType< ProfileStateCache >( LifetimeType.Singleton );
            // ScanTaskManager serves IPlatformScanTaskManager as a Singleton, and
            // ScanTaskManagerView is registered below for the menu link set up in
            // RegisterMenuPanelViews.
            _container.RegisterType< IPlatformScanTaskManager, ScanTaskManager >( LifetimeType.Singleton );
            _container.RegisterViewAndViewModelFactory< ScanTaskManagerView, ScanTaskManagerViewModel >();
        }

        private void InitializeProgressTaskBar()
        {
 
        }

        private void InitializeDashboard()
        {
            // The dashboard view is built by a factory that creates it and sets its DataContext to
            // a DashboardViewModel resolved from the container. The view does not locate its own
            // view model.
            _container.RegisterType< KartBBDashboardView >( new InjectionFactory( c => new KartBBDashboardView { DataContext = c.Resolve< DashboardViewModel >() } ) );
            // The generic BBDashboardInitializer is closed over KartBBDashboardView, so the
            // initializer obtains the view through the factory registered on the previous line.
            _container.RegisterType< IDashboardInitilizer, NorveVia.Platform.UI.Dashboard.Services.BBDashboardInitializer< KartBBDashboardView > >();
        }

        private void InitializeRemediationEngine()
        {
        }

        private void InitializeBehaviourDetection()
        {
        }

        private void InitializeExploitPrevention()
        {
        }

        private void InitializeBackup()
        {
            // Uses the same installed feature check as IThreatsInfoProvider in RegisterTypes.
            // IRollbackInfoProvider and IThreatsOperations are offered only as that check allows,
            // while IThreatOperations, IQbUserFacade and IThreatRegistry below have no condition.
            _container.RegisterEkaOptionalService<IRollbackInfoProvider>( () => _container.Resolve< IProductFeatureProvider  >().IsProductFeatureInstalled( KesProductFeatures.FileThreatProtectionFeature ) );
            _container.RegisterEkaOptionalService<IThreatsOperations>( () => _container.Resolve< IProductFeatureProvider  >().IsProductFeatureInstalled( KesProductFeatures.FileThreatProtectionFeature ) );
            _container.RegisterEkaService<IThreatOperations>();
            _container.RegisterEkaService<IQbUserFacade>();           
            _container.RegisterEkaService<IThreatRegistry>();
            _container.RegisterType< IThreatUrlProvider, NorveVia.Kis.UI.Services.Threats.ThreatUrlProvider >();
        }

        private void InitializeBalloons()
        {
            _container.RegisterEkaService<IBalloonQueue>();
            _container.RegisterEkaService<BalloonQueueEventsSubscription>();
            _container.RegisterEkaService<INotificationSettingsFacadeFactory>();
            _container.RegisterEkaService<INotificationSettingsProvider>();
            _container.RegisterType< INavigationLockerService, NavigationLockerService >();
            // A second, separate RegisterType call for NavigationLockerService under the shell
            // INavigationLocker interface. Unlike MapInterface, it does not reuse the
            // INavigationLockerService entry above.
            _container.RegisterType< NorveVia.Platform.UI.Shell.Services.ViewNavigation.INavigationLocker, NavigationLockerService >();
            // IBalloonNotificationsSettings resolves to AlwaysDisabledBalloonNotificationsSettings
            // here.
            _container.RegisterType< IBalloonNotificationsSettings, AlwaysDisabledBalloonNotificationsSettings >();
        }



        /// <summary>
        /// Overrides the base reports setup and calls it first, then adds this module's report
        /// services on top.
        /// </summary>
        protected override void InitializeReports()
        {
            base.InitializeReports();
            // This is a static switch on the report grid metadata settings, so it affects every
            // report grid in the process, not only the ones this module registers.
            NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.Settings.SetSkipUserFiltration( true );
            _container.RegisterEkaService<IReportStateProvider>();
            _container.RegisterType< IReportsSystemInformationProvider, NorveVia.Kis.UI.Reporting.Services.ReportsSystemInformationProvider >();
            _container.RegisterViewAndViewModelFactory< ReportMainWindow, ReportMainWindowViewModel >();
            // KartActiveTaskProvider answers IActiveTaskProvider for reports, held with
            // ContainerControlled lifetime.
            _container.RegisterType<IActiveTaskProvider, NorveVia.Kart.UI.Services.KartActiveTaskProvider>(LifetimeType.ContainerControlled);
            _container.RegisterEkaOptionalService<IReportInfoProvider>();
        }

        private void InitializePasswordProtection()
        {
            // Password allowance checks go through one ContainerControlled
            // PasswordAllowanceChecker.
            _container.RegisterType< IPasswordAllowanceChecker, PasswordAllowanceChecker >( LifetimeType.ContainerControlled );
        }

        private void InitializeIpm()
        {
            // Native Ipm news, proxy credential and statistics send services are registered first,
            // then the UI side Ipm singletons that build commands, resolve parameters and open
            // urls.
            _container.RegisterEkaService<IIpmNewsProviderFactory>();
            _container.RegisterEkaService<ISystemProxyCredentialsManager>();
            _container.RegisterEkaService<IpmNewsEventsSubscription>();
            _container.RegisterEkaService<IStatisticsSendChecker>();
            _container.RegisterType< IKartIpmCommandProvidersFactory, IpmCommandProvidersFactory >( LifetimeType.Singleton );
            _container.RegisterType< IIpmParamResolver, IpmParamResolver >( LifetimeType.Singleton );
            _container.RegisterType< IpmNewsProvider >( LifetimeType.Singleton );
            _container.RegisterType< ISystemCredentialsManager, NorveVia.UI.Platform.Services.Controls.Browser.SystemCredentialsManager >( LifetimeType.Singleton );
            _container.RegisterType< IIpmSettings, IpmSettings >( LifetimeType.Singleton );
            _container.RegisterType< IOpenUrlService, OpenUrlService >( LifetimeType.Singleton );
            _container.RegisterType< IAliasExecuter, AliasExecuter >( LifetimeType.Singleton );
            _container.RegisterType< IProductVersionInfoProvider, NorveVia.Platform.UI.Shell.Services.ProductVersionInfoProvider >( LifetimeType.Singleton );
            _container.RegisterViewAndViewModelFactory< NewsArticlePage, NewsArticleViewModel >();
            // IpmProductType is derived, not constructed. The factory resolves the shell
            // ProductType and translates it through a switch that has a single case, returning the
            // matching IpmProductType for that one value.
            _container.RegisterType< IpmProductType >( new InjectionFactory( c => {
                var productType = c.Resolve< NorveVia.Platform.UI.Shell.Services.ProductType >();
                switch( productType )
                {
                    case NorveVia.Platform.UI.Shell.Services.ProductType.DaldarioInternetSecurity:
                        return  IpmProductType.DaldarioInternetSecurity;
                }

                // Any product type other than DaldarioInternetSecurity ends up here. The factory
                // only runs when IpmProductType is resolved, so an unmapped product type fails at
                // that first resolve, not during Initialize.
                throw new UnexpectedValueException( productType, null, "productType" );
            } ) );
        }

        private void InitializeEncryption()
        {
            // The encryption availability checker is registered as a Singleton.
            _container.RegisterType< IEncryptionAvailabilityChecker, DummyEncryptionAvailabilityChecker >( LifetimeType.Singleton );
        }

        private void InitializeRequests()
        {
            // Uses the using aliases declared at the top for the launcher interface and class from
            // the Kart requests services namespace.
            _container.RegisterType< RequestsViewLauncherInterface, RequestsViewLauncherClass >();
        }

        private void InitializeAgreements()
        {
            // AgreementsViewModel is paired with two windows, the regular and the popup agreements
            // window, so both show the same kind of view model.
            _container.RegisterViewAndViewModelFactory< AgreementsWindow, AgreementsViewModel >();
            _container.RegisterViewAndViewModelFactory< PopupAgreementsWindow, AgreementsViewModel >();
        }
    }
}
