/*
 * Registers the KES user interface's services, native Eka service bindings, views and view models
 * in the IUnityContainer, and sets up bootstrapping stages. KesUiModule receives the container in
 * its constructor and fills it in RegisterTypes. RegisterTypes first registers shared services
 * directly, then calls one private Initialize or Register method per feature area. Most of these
 * methods only register, but a few resolve services while registering: help info, standalone mode,
 * KSVLA availability, the menu panel controller and the two bootstrapping stages. The position of
 * those calls in the sequence therefore decides which registrations they can see. Several concrete
 * types are registered once and then exposed under further interfaces through MapInterface.
 */
using System;
using NorveVia.Kes.UI.Toasts;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI
{
    /// <summary>
    /// Declares no fields of its own. Every registration and every resolve below goes through the
    /// inherited _container, so the order of the calls in RegisterTypes is the only coordination
    /// between the methods.
    /// </summary>
    public class KesUiModule : PlatformModule
    {
        /// <summary>
        /// Hands the container to PlatformModule unchanged and does nothing else. No registration
        /// happens at construction; all of it waits for RegisterTypes.
        /// </summary>
        public KesUiModule(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Registers shared services first, then calls one method per feature area, then the
        /// request dispatchers and the bootstrapping stages. Some methods resolve services while
        /// they register. Moving such a call earlier can leave it resolving a type whose
        /// registration comes later in this list. Calls that only register can be reordered more
        /// freely, as long as the same type is not registered twice.
        /// </summary>
        protected override void RegisterTypes()
        {
            // The main window launcher and the view navigator are registered with
            // LifetimeType.Singleton. KesViewNavigator is also mapped under two further interfaces
            // further down.
            _container.RegisterType<IMainWindowViewLauncher, Services.ViewNavigation.KesMainWindowViewLauncher>(LifetimeType.Singleton);
            // KesOtherFeaturesViewLauncher is registered as its own concrete type with no
            // interface, so consumers must ask for the class itself.
            _container.RegisterType<Services.ViewNavigation.KesOtherFeaturesViewLauncher>(LifetimeType.Singleton);
            _container.RegisterType<IViewNavigator, Services.ViewNavigation.KesViewNavigator>(LifetimeType.Singleton);
            // IVirtualDesktops is bound to the platform implementation, not to a KES one.
            _container.RegisterType<NorveVia.UI.Platform.Services.ViewNavigation.IVirtualDesktops, NorveVia.UI.Platform.Services.ViewNavigation.VirtualDesktops>(LifetimeType.Singleton);

            // ViewFocusStateProvider answers for two interfaces: here for the core
            // IViewFocusStateProvider with a Singleton lifetime, and on the next line for
            // ICommonViewFocusStateProvider through MapInterface onto the same class.
            _container.RegisterType<NorveVia.UI.Core.Services.IViewFocusStateProvider, Services.Navigation.ViewFocusStateProvider>(LifetimeType.Singleton);
            _container.MapInterface<ICommonViewFocusStateProvider, Services.Navigation.ViewFocusStateProvider>();
            // No lifetime is passed, so the container's default applies to the startup agreement
            // manager. KesKsnAgreementManager here is a separate registration from the native
            // IKsnAgreementManager added in InitializeKsn.
            _container.RegisterType<Bootstrapping.IKesStartupAgreementManager, Agreements.Ksn.Service.KesKsnAgreementManager>();
            // The memory monitor controller is registered as a concrete Singleton with no
            // interface.
            _container.RegisterType<NorveVia.UI.Platform.Services.MemoryMonitoryController>(LifetimeType.Singleton);

            // IThreatsInfoProvider is optional and carries a condition. When the lambda is
            // invoked, it resolves IProductFeatureProvider and asks whether
            // FileThreatProtectionFeature is installed. InitializeBackup passes the same condition
            // for IRollbackInfoProvider and IThreatsOperations. A change to how this feature gates
            // threat services therefore has to be made in all three places.
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatsInfoProvider>(
                () => _container.Resolve<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider>().IsProductFeatureInstalled(
                    NorveVia.Platform.NativeInterop.KesProductFeatures.FileThreatProtectionFeature));
            // These plain RegisterEkaService calls carry no condition and no lifetime argument.
            // They cover threat events, pausing protection and the KSN current time provider.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl.ICurrentTimeProvider>();
            // CertificateViewLauncher is registered first as a concrete Singleton. The next line
            // maps the native ICertificateViewLauncher onto it, so the interop interface and UI
            // code name the same class.
            _container.RegisterType<Kis.UI.Certificates.Services.CertificateViewLauncher>(LifetimeType.Singleton);
            _container.MapInterface<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher, Kis.UI.Certificates.Services.CertificateViewLauncher>();
            // ExplorerLauncher takes the container's default lifetime.
            _container.RegisterType<NorveVia.UI.Core.IExplorerLauncher, NorveVia.UI.Core.ExplorerLauncher>();

            // This OtherFeaturesViewLauncher from Common is a concrete Singleton, mapped as
            // IPathBrowseDialogLauncher on the next line. It is a different class from the
            // KesOtherFeaturesViewLauncher registered above.
            _container.RegisterType<Common.OtherFeaturesViewLauncher>(LifetimeType.Singleton);
            _container.MapInterface<NorveVia.UI.Platform.Services.Interactivity.IPathBrowseDialogLauncher, Common.OtherFeaturesViewLauncher>();
            // The active disinfection watcher is a Singleton bound to the Kis implementation.
            _container.RegisterType<Kis.UI.Services.Scan.IActiveDisinfectionWatcher, Kis.UI.Services.Scan.ActiveDisinfectionWatcher>(LifetimeType.Singleton);
            // These two lines map IRebootConfirmationViewLauncher and IPlatformViewNavigator onto
            // KesViewNavigator, the class registered above for IViewNavigator. Reboot confirmation
            // and platform navigation thus resolve to the same navigator type.
            _container.MapInterface<NorveVia.UI.Platform.Services.ViewNavigation.IRebootConfirmationViewLauncher, Services.ViewNavigation.KesViewNavigator>();
            _container.MapInterface<IPlatformViewNavigator, Services.ViewNavigation.KesViewNavigator>();

            // IDriverBlockingsLog is declared through RegisterUnavailableInterface and is given no
            // implementation. IPasswordManager, IPasswordVerifier, IPermissionTabViewModelUpdater
            // and IIpmAdviceShownStatisticsSenderController are handled the same way further down.
            _container.RegisterUnavailableInterface<NorveVia.Platform.NativeInterop.Eka.Bl.IDriverBlockingsLog>();
            // The product UI statistics sender is a concrete Singleton without an interface.
            _container.RegisterType<Services.Statistics.KesProductUiStatisticsSender>(LifetimeType.Singleton);

            // Device control registers the native facade and its state events subscription. The
            // two settings providers below are Transient, so each resolve creates a new provider.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceControlFacade>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceStateEventsSubscription>();
            _container.RegisterType<Services.Settings.IDevicesProvider, Services.Settings.DevicesProvider>(LifetimeType.Transient);
            _container.RegisterType<Services.Settings.IDeviceControlOptionsProvider, Services.Settings.DeviceControlOptionsProvider>(LifetimeType.Transient);

            // The battery charge status provider comes from the platform shell and is Transient.
            _container.RegisterType<NorveVia.Platform.UI.Shell.Services.Battery.IBatteryChargeStatusProvider, NorveVia.Platform.UI.Shell.Services.Battery.BatteryChargeStatusProvider>(LifetimeType.Transient);
            _container.RegisterUnavailableInterface<NorveVia.UI.Common.PasswordProtection.IPasswordManager>();
            // KesUIServicesFacade backs two interfaces: the restart control facade, registered
            // here as a Singleton, and the self-defence control facade, mapped onto the same class
            // on the next line.
            _container.RegisterType<NorveVia.Platform.NativeInterop.Eka.Bl.IRestartControlFacade, Services.KesUIServicesFacade>(LifetimeType.Singleton);
            _container.MapInterface<NorveVia.Platform.NativeInterop.Eka.Bl.ISelfDefenceControlFacade, Services.KesUIServicesFacade>();
            // The IPM UI state provider is Transient, as is the system time provider used for
            // statistics two lines below.
            _container.RegisterType<NorveVia.UI.Core.Shared.Ipm.IUiStateProvider, Services.KesUiStateProvider>(LifetimeType.Transient);
            // ProductEvents is a concrete Singleton from the Kis layer.
            _container.RegisterType<Kis.UI.Services.ProductEvents>(LifetimeType.Singleton);
            _container.RegisterUnavailableInterface<NorveVia.UI.Platform.Services.Settings.IPasswordVerifier>();
            _container.RegisterType<Kis.UI.Services.Statistics.ITimeProvider, Kis.UI.Services.Statistics.SystemTimeProvider>(LifetimeType.Transient);
            // The multi-product notification lock is a plain native service with no condition.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLock>();

            // Patch update services are registered here, among the shared services, not in the
            // feature sequence below. The method only registers and resolves nothing, so its place
            // does not depend on any earlier registration.
            InitializePatchUpdates();

            // The simplified mode controller and its events subscription are registered together,
            // followed by the native thread visibility controller.
            // ThreadDriverVisibilityController on the UI side uses the default lifetime.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ISimplifiedModeController>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.SimplifiedModeEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Utils.IThreadVisibilityController>();
            _container.RegisterType<NorveVia.UI.Core.Services.IThreadDriverVisibilityController, Services.ThreadDriverVisibilityController>();

            // IUrlNormalizer goes through RegisterLocalEkaService, not RegisterEkaService, as
            // IMailer does in RegisterClaim.
            _container.RegisterLocalEkaService<NorveVia.Platform.NativeInterop.Eka.NetworkServices.IUrlNormalizer>();
            // The file system path item provider is a Singleton, while ISha256Provider on the next
            // line takes the default lifetime.
            _container.RegisterType<NorveVia.UI.Platform.Views.PathBrowsing.Services.IFileSystemPathItemProvider, NorveVia.UI.Platform.Views.PathBrowsing.Services.FileSystemPathItemProvider>(LifetimeType.Singleton);
            _container.RegisterType<NorveVia.UI.Core.Cryptography.ISha256Provider, NorveVia.UI.Core.Cryptography.Sha256Provider>();
            // The native Device Guard compatibility state is registered here. The
            // DeviceGuardWarning view and view model are registered last in RegisterTypes.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IDeviceGuardCompatibilityState>();

            // Help comes first among the feature areas because InitializeHelp resolves KesHelpInfo
            // immediately and stores it in a static property. Anything KesHelpInfo needs from the
            // container has to be registered before this call.
            InitializeHelp();
            // Scans, the progress task bar and the dashboard only register, with the dashboard
            // view built by a deferred factory. Their order relative to each other does not rest
            // on any resolve.
            InitializeScans();
            InitializeUpdater();
            InitializeProgressTaskBar();
            InitializeDashboard();
            InitializeExploitPrevention();
            InitializeBehaviourDetection();
            InitializeAnticryptor();
            InitializeEncryption();
            InitializeWebControl();
            InitializeDeviceControl();
            InitializeBadUsb();
            InitializeRemediationEngine();
            InitializeLicensing();
            InitializeLicenseManager();
            InitializeLicenseActivation();
            InitializeAdaptiveAnomaliesControl();
            InitializeLogInspector();
            InitializeSystemIntegrityMonitor();
            InitalizeWebAntivirus();
            InitializeFileAntivirus();
            InitializeBackup();
            InitializeAmsi();
            InitializeMailAntivirus();
            InitializeNetworkSettings();
            // InitializeReportsAndQuarantineSettings only adds the cleaner. The report grid and
            // windows come later in InitializeReports, which does resolve a service.
            InitializeReportsAndQuarantineSettings();
            InitializeInterfaceSettings();
            // Application control and network threat protection are registered through one wrapper
            // that runs them in that order.
            InitializeApplicationControlAndNetworkThreatProtection();
            InitializeKsn();
            InitializeBalloons();
            InitializeMessageTemplates();
            InitializeSupport();
            InitializeAbout();
            InitializeTechnologiesPage();
            // Alert services, including KesAlertDispatcher, are in place well before
            // RegisterAsyncRequestDispatchers adds KesAlertRequestDispatcher.
            InitializeAlerts();
            InitializeEnterpriseApplicationControl();
            // General settings are registered after alerts and enterprise application control.
            // Only its own optional service is added here.
            InitializeGeneralSettings();
            // InitializeExclusions resolves StandaloneModeProvider during registration to pick one
            // of two settings pages. The choice is fixed by the time that call returns.
            InitializeExclusions();
            InitializeProtection();
            InitializePasswordProtection();
            InitializeSettingsCommon();
            InitializeFirewall();
            InitializePolicyService();
            InitializeProblemList();
            // The overridden InitializeReports resolves the KSVLA availability service at this
            // point. Its answer is written into static report grid settings.
            InitializeReports();
            InitializeKsvla();
            RegisterClaim();
            // RegisterMenuPanelViews passes the controller only full type name strings, computed
            // with typeof and not through the container. InitializeRaVpn registers the
            // RaVpnTaskSettingsPage named there afterwards.
            RegisterMenuPanelViews();

            InitializeMigration();
            InitializeRaVpn();

            // The active license state provider is exposed as Lazy<T>. The injection factory
            // builds a Lazy whose value factory is c.Resolve, so the provider is not resolved
            // until a consumer first reads Value. That Lazy then keeps the instance it got. No
            // lifetime is passed, so whether consumers share one Lazy follows the default
            // lifetime.
            _container.RegisterType<Lazy<NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider>>(new InjectionFactory(c => new Lazy<NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider>(c.Resolve<NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider>)));

            // Dispatchers are registered after every feature area. The finalization and warmup
            // stages are resolved only after that, once the rest of the registrations already
            // exist.
            RegisterAsyncRequestDispatchers();
            InitializeFinalizationSteps();
            InitializeWarmupSteps();

            // MDR service types are registered by their own static helper, which is handed the
            // same container after the stages have been set up.
            Mdr.Service.TypeRegistration.Register(_container);

            // The DeviceGuardWarning view and its view model go in last, through the same pairing
            // helper used for the feature views.
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.SystemInfo.View.DeviceGuardWarning, NorveVia.Platform.UI.SystemInfo.ViewModel.DeviceGuardWarningViewModel>();
        }

        /// <summary>
        /// Calls RegisterRequestQueues before binding the two dispatchers, both Singletons.
        /// KesAsyncRequestDispatcher stands in for the general base class and
        /// KesAlertRequestDispatcher for the alert base class.
        /// </summary>
        private void RegisterAsyncRequestDispatchers()
        {
            RegisterRequestQueues();
            _container.RegisterType<NorveVia.Kis.UI.AsyncRequests.Common.BaseAsyncRequestDispatcher, Services.AsyncRequests.Requests.KesAsyncRequestDispatcher>(LifetimeType.Singleton);
            _container.RegisterType<NorveVia.Kis.UI.AsyncRequests.Common.BaseAlertRequestDispatcher, Services.AsyncRequests.Requests.Alerts.KesAlertRequestDispatcher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Resolves the finalization stage and adds six steps in a fixed sequence: auto-test
        /// facade, themes, hosting UI services, subscribing to product events, starting monitoring
        /// services, and finally starting request processing. If the stage runs steps in the order
        /// they are added, request processing starts only after the event subscriptions and
        /// monitoring services. Reordering these lines would change that.
        /// </summary>
        private void InitializeFinalizationSteps()
        {
            var stage = _container.Resolve<Kis.UI.Bootstrapping.FinalizationActionsStageBase>();
            stage.RegisterStep<Kis.UI.Bootstrapping.AutoTestFacadeInitializationStep>();
            stage.RegisterStep<Bootstrapping.KesThemesInitializationStep>();
            stage.RegisterStep<Bootstrapping.KesHostUiServicesStep>();
            stage.RegisterStep<Bootstrapping.KesSubscribeOnProductEventsStep>();
            stage.RegisterStep<Bootstrapping.KesStartMonitoringServicesStep>();
            stage.RegisterStep<Kis.UI.Bootstrapping.StartRequestsProcessingStep>();
        }

        /// <summary>
        /// Resolves the warmup stage and adds the main views warmup step before the step that
        /// publishes that warmup has finished. If steps run in the order they are added, swapping
        /// the lines would publish before the warmup runs.
        /// </summary>
        private void InitializeWarmupSteps()
        {
            var stage = _container.Resolve<Kis.UI.Bootstrapping.WarmupUiStage>();
            stage.RegisterStep<Kis.UI.Bootstrapping.KesMainViewsWarmupStep>();
            stage.RegisterStep<Kis.UI.Bootstrapping.PublishWarmupFinishedStep>();
        }

        /// <summary>
        /// Pause protection gets its window and view model pair plus a launcher.
        /// IProtectionViewLauncher is bound to the KES launcher and the application rules tab
        /// factory to the platform one. The permission tab updater is declared unavailable.
        /// </summary>
        private void InitializeProtection()
        {
            _container.RegisterViewAndViewModelFactory<Kis.UI.Protection.View.PauseProtectionWindow, Kis.UI.Protection.ViewModel.PauseProtection.PauseProtectionViewModel>();
            _container.RegisterType<Kis.UI.Services.ViewNavigation.IPauseProtectionViewLauncher, Kis.UI.Services.ViewNavigation.PauseProtectionViewLauncher>();
            _container.RegisterType<NorveVia.Platform.UI.Protection.IProtectionViewLauncher, Protection.Service.KesProtectionViewLauncher>();
            _container.RegisterType<NorveVia.Platform.UI.ApplicationControl.Factory.IApplicationRulesEditTabViewModelFactory, NorveVia.Platform.UI.ApplicationControl.Factory.ApplicationRulesEditTabViewModelFactory>();
            _container.RegisterUnavailableInterface<NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.IPermissionTabViewModelUpdater>();
        }

        /// <summary>
        /// Registers native services for the KSN agreement checker and its breaker events, approval
        /// storage, agreement text and the available, approved and described patches. It then pairs
        /// PatchUpdatesView with its view model.
        /// </summary>
        private void InitializePatchUpdates()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.KsnAgreementRequstBreakerEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementChecker>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageFactory>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnAgreementTextReader>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IAvailablePatchesStorage>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IApprovedPatchesWriter>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IPatchInfoProvider>();
            _container.RegisterViewAndViewModelFactory<PatchUpdates.View.PatchUpdatesView, PatchUpdates.ViewModel.PatchUpdatesViewModel>();
        }

        /// <summary>
        /// Runs application control first, then network threat protection. Both only register,
        /// apart from the IsNotSafeMode checks inside InitializeApplicationControl.
        /// </summary>
        private void InitializeApplicationControlAndNetworkThreatProtection()
        {
            InitializeApplicationControl();
            InitializeNetworkThreatProtection();
        }

        /// <summary>
        /// Pairs the network settings windows with their view models and binds the network settings
        /// launcher, which also serves as the proxy credentials launcher. The three native SSL and
        /// exclusion views are registered last.
        /// </summary>
        private void InitializeNetworkSettings()
        {
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.DnsOverHttpsServersWindow, Kis.UI.Settings.ViewModel.Network.DnsOverHttpsServersViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.DomainExcludesWindow, Kis.UI.Settings.ViewModel.Network.DomainExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Network.CustomRootCaWindow, NorveVia.Platform.UI.Settings.ViewModel.Network.CustomRootCaExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.IncompatibleWebsitesListWindow, Kis.UI.Settings.ViewModel.Network.IncompatibleWebsitesViewModel>();
            // Code resolving the Kis ProxySettingsViewModel base type receives
            // KesProxySettingsViewModel. It is registered with the default lifetime, not through
            // the view pairing helper.
            _container.RegisterType<Kis.UI.Settings.ViewModel.Network.ProxySettingsViewModel, Settings.ViewModel.Network.KesProxySettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.SslExcludesWindow, Kis.UI.Settings.ViewModel.Network.SslExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.MonitoredPortsWindow, Kis.UI.Settings.ViewModel.Network.MonitoredPortsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Network.MonitoredApplicationsWindow, Kis.UI.Settings.ViewModel.Network.MonitoredApplicationsViewModel>();
            // NetworkSettingsViewLauncher is bound here for INetworkSettingsViewLauncher with no
            // lifetime argument. It is then mapped as IProxyCredentialsViewLauncher two lines
            // down.
            _container.RegisterType<Kis.UI.Services.Network.INetworkSettingsViewLauncher, Kis.UI.Services.Network.NetworkSettingsViewLauncher>();
            _container.RegisterType<Kis.UI.Settings.ViewModel.Network.IProxyServerSettingsRequestHolder, Kis.UI.Settings.ViewModel.Network.ProxyServerSettingsRequestHolder>();
            _container.MapInterface<NorveVia.UI.Platform.Services.Proxy.IProxyCredentialsViewLauncher, Kis.UI.Services.Network.NetworkSettingsViewLauncher>();

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.IAutoExcludesView>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.ISslExcludesView>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.IUpdatableExcludesView>();
        }

        /// <summary>
        /// Sets up complaint sending: the mailer through the local Eka variant, the native complain
        /// event publisher, a Transient ClaimSender, and the claim window paired with its view
        /// model.
        /// </summary>
        private void RegisterClaim()
        {
            _container.RegisterLocalEkaService<NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer.IMailer>();

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.IComplainEventPublisher>();
            _container.RegisterType<UI.Claim.IClaimSender, Claim.Services.ClaimSender>(LifetimeType.Transient);

            _container.RegisterViewAndViewModelFactory<UI.Claim.View.ClaimWindow, UI.Claim.ViewModel.ClaimViewModel>();
        }

        /// <summary>
        /// The whole block is the delegate given to Executers.InUiSync, so the controller is
        /// resolved and filled inside that call and not directly in this method's body.
        /// </summary>
        private void RegisterMenuPanelViews()
        {
            NorveVia.UI.Framework.Threading.Executing.Executers.InUiSync(() =>
            {
                // Each menu item type is linked to a page by the page's FullName string. Renaming
                // or moving one of those page classes changes the key the controller receives.
                var controller = _container.Resolve<NorveVia.Platform.UI.Shell.MainWindow.Services.MenuPanelViewsController>();
                controller.RegisterMenuAwareView(typeof(Kis.UI.MainWindow.Kes.MainMenu.ProtectionItem), typeof(Protection.View.KesProtectionPage).FullName);
                controller.RegisterMenuAwareView(typeof(Kis.UI.MainWindow.Kes.MainMenu.UpdaterItem), typeof(Updater.View.UpdaterView).FullName);
                controller.RegisterMenuAwareView(typeof(Kis.UI.MainWindow.Kes.MainMenu.TasksItem), typeof(Scan.ScanTaskManager.View.BBScanTaskManager).FullName);
                controller.RegisterMenuAwareView(typeof(Kis.UI.MainWindow.Kes.MainMenu.LicenseItem), typeof(Licensing.View.KesLicenseManager).FullName);
                controller.RegisterMenuAwareView(typeof(Kis.UI.MainWindow.Kes.MainMenu.RaVpnItem), typeof(RaVpn.View.RaVpnTaskSettingsPage).FullName);
                // BbKesSettingsPage is handled differently from the pages above. It is named for
                // resetting the menu selection on first-level navigation, and no menu item type is
                // linked to it.
                controller.RegisterResetMenuItemSelectionOnFirstLevelNavigationView(typeof(Settings.View.BbKesSettingsPage).FullName);
            });
        }

        /// <summary>
        /// Binds the settings control launcher as a Singleton and substitutes
        /// KesProtectionSettingsViewModelFactory for the Kis base factory with a Transient
        /// lifetime. It then pairs the settings control, the KSVLA import warning dialog and the
        /// reset settings wizard.
        /// </summary>
        private void InitializeSettingsCommon()
        {
            _container.RegisterType<Kis.UI.Settings.Services.ISettingsControlViewLauncher, Kis.UI.Settings.Services.SettingsControlViewLauncher>(LifetimeType.Singleton);
            _container.RegisterType<Kis.UI.Settings.ViewModel.BaseProtectionSettingsViewModelFactory, Settings.ViewModel.Protection.KesProtectionSettingsViewModelFactory>(LifetimeType.Transient);
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.SettingsControlPage, Settings.ViewModel.SettingsControl.KesSettingsControlViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.SettingsControl.KsvlaParametersImportWarningDialog, Settings.ViewModel.SettingsControl.KsvlaParametersImportWarningDialogViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Wizards.ResetSettings.View.ResetSettingsWizard, Kis.UI.Wizards.ResetSettings.ViewModel.ResetSettingsWizardViewModel>();
        }

        /// <summary>
        /// The native system store traits and a Transient threat exclusion controller are
        /// registered before the page choice below.
        /// </summary>
        private void InitializeExclusions()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Certificates.ISystemStoreTraitsProvider>();
            _container.RegisterType<Kis.UI.Services.Threats.ThreatExclusionsController>(LifetimeType.Transient);

            // StandaloneModeProvider is resolved now and IsStandalone is read once. True selects
            // the KES standalone threats and exclusions page with its own view model; false
            // selects the Kis page with the platform view model. Both branches register a view and
            // view model pair, so exactly one of the two pairs exists after this call.
            if (_container.Resolve<Services.StandaloneMode.StandaloneModeProvider>().IsStandalone)
                _container.RegisterViewAndViewModelFactory<Settings.View.Additional.ThreatsAndExclusions.StandaloneThreatsAndExclusionsSettingsPage, Settings.ViewModel.Additional.ThreatsAndExclusions.StandaloneThreatsAndExclusionsViewModel>();
            else
                _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Additional.ThreatsAndExclusions.ThreatsAndExclusionsSettingsPage, NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions.ThreatsAndExclusionsViewModel>();

            // AsyncLazyFactory is built by a factory that passes it a
            // CpuCountLimitedConcurrencyTaskFactory resolved from the container when the factory
            // runs.
            _container.RegisterType<NorveVia.UI.Common.Threading.AsyncLazyFactory>(c => new NorveVia.UI.Common.Threading.AsyncLazyFactory(_container.Resolve<NorveVia.UI.Common.Threading.CpuCountLimitedConcurrencyTaskFactory>()));
            // The standalone exclusion view model is registered as a plain concrete type in both
            // modes, outside the if above.
            _container.RegisterType<NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions.ExclusionStandAloneViewModel>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.IPresetExclusionsProvider>();
        }

        /// <summary>
        /// RegisterNotificationsServices runs first, followed by the native mail sender and the
        /// mail notification settings page pair.
        /// </summary>
        private void InitializeInterfaceSettings()
        {
            RegisterNotificationsServices();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.IMailSender>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Interface.MailNotificationSettingsPage, Kis.UI.Settings.ViewModel.Interface.MailNotificationSettingsViewModel>();
        }

        /// <summary>
        /// Support registers two native info providers and three view pairs: the support window,
        /// its tools view and the Cloud XDR settings.
        /// </summary>
        private void InitializeSupport()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.ICryptoModuleTypeProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.ICloudXdrInfoProvider>();
            _container.RegisterViewAndViewModelFactory<Support.View.KesSupportWindow, Support.ViewModel.KesSupportWindowViewModel>();
            _container.RegisterViewAndViewModelFactory<Support.View.KesSupportToolsView, Support.ViewModel.KesSupportToolsViewModel>();
            _container.RegisterViewAndViewModelFactory<Support.View.CloudXdrSettings, Support.ViewModel.CloudXdrSettingsViewModel>();
        }

        private void InitializeAbout()
        {
            _container.RegisterViewAndViewModelFactory<Kis.UI.AboutWindow.View.AboutWindowView, Kis.UI.AboutWindow.ViewModel.AboutWindowViewModel>();
        }

        /// <summary>
        /// Binds the protection level provider to the Kis implementation and registers the native
        /// KSN services for modules, network, agreements, cloud info, status and personal cloud. It
        /// then pairs the KES KSN settings, agreements and regulations pages and the file advisor
        /// window.
        /// </summary>
        private void InitializeKsn()
        {
            _container.RegisterType<NorveVia.UI.Platform.Services.IProtectionLevelProvider, Kis.UI.Services.ProtectionLevelProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleInfoProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IModuleKsnInfoProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Ksn.IKsnNetworkInfoProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.KsnClient.IKsnAgreementProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoService>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Ksn.IKsnStatusProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.IKsnAgreementManager>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.PersonalCloudStatusEventsSubscription>();

            _container.RegisterType<Agreements.Ksn.IKsnViewLauncher, Agreements.Ksn.KsnViewLauncher>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Additional.Ksn.KesKsnSettingsPage, Settings.ViewModel.Additional.Ksn.KesKsnSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Agreements.Ksn.View.KesKsnAgreementsPage, Agreements.Ksn.ViewModel.KesKsnAgreementsViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Additional.Ksn.KesKsnRegulationsPage, Settings.ViewModel.Additional.Ksn.KesKsnRegulationsViewModel>();
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Ksn.View.FileAdvisor.FileAdvisorWindow, NorveVia.Platform.UI.Ksn.ViewModel.FileAdvisorViewModel>();
            // These two lines bind Kis KSN interfaces to KES agreement service classes, so Kis
            // code that resolves them receives the KES implementations.
            _container.RegisterType<Kis.UI.Services.Ksn.IKsnAgreementService, Agreements.Ksn.Service.KesKsnAgreementService>();
            _container.RegisterType<Kis.UI.Services.Ksn.IKsnNetworkStatusProvider, Agreements.Ksn.Service.KesKsnNetworkStatusProvider>();
        }

        private void InitializeUpdater()
        {
            // The bases information that the update information service reads comes from this native
            // service.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.IBasesInfoProvider>();
            // UpdaterService is registered once as a concrete Singleton and then mapped under
            // IUpdaterTask and IUpdaterService, so both interfaces name that one class.
            _container.RegisterType<Updater.Services.UpdaterService>(LifetimeType.Singleton);
            _container.MapInterface<NorveVia.UI.Platform.Services.IUpdaterTask, Updater.Services.UpdaterService>();
            _container.MapInterface<Updater.Services.IUpdaterService, Updater.Services.UpdaterService>();
            _container.RegisterView<Kis.UI.Settings.View.Additional.Update.UpdateSourcePage>();
            // The container does not construct KesUpdaterSettings. On each resolve, the factory
            // resolves IKesSettingsManager and returns its KesUpdaterSettings property, so
            // consumers get whatever object the manager holds at that moment.
            _container.RegisterType<Services.Updater.KesUpdaterSettings>(c => c.Resolve<Services.IKesSettingsManager>().KesUpdaterSettings);
            // Uses the same Lazy pattern as the license state provider: the update availability
            // provider is resolved only when Value is first read.
            _container.RegisterType<Lazy<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider>>(new InjectionFactory(c => new Lazy<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider>(c.Resolve<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider>)));
            _container.RegisterType<NorveVia.Platform.UI.Shell.Services.IUpdaterTaskAvailabilityService, Updater.Services.UpdaterTaskAvailabilityService>();
        }

        /// <summary>
        /// The notification center uses KesNotificationCenterViewModelProvider, registered as
        /// itself with the default lifetime. It is mapped as INotificationCenterViewModelProvider
        /// here and as IScrollableViewProvider further down. The IPM advice statistics controller
        /// is declared unavailable.
        /// </summary>
        private void InitializeProblemList()
        {
            _container.RegisterUnavailableInterface<NorveVia.Platform.UI.NotificationCenter.Service.Interfaces.IIpmAdviceShownStatisticsSenderController>();
            _container.RegisterType<NotificationCenter.ViewModel.ViewModelProvider.KesNotificationCenterViewModelProvider>();
            _container.MapInterface<Kis.UI.NotificationCenter.ViewModel.ViewModelProvider.INotificationCenterViewModelProvider, NotificationCenter.ViewModel.ViewModelProvider.KesNotificationCenterViewModelProvider>();
            // The active threats view pair, the native common actions executor and threat group
            // provider, and the KES notification factory provider complete the notification center
            // setup.
            _container.RegisterViewAndViewModelFactory<Kis.UI.NotificationCenter.View.NotificationCenterActiveThreats, Kis.UI.NotificationCenter.ViewModel.ActiveThreatsViewModel>();

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.ICommonActionsExecuter>();
            _container.RegisterType<Kis.UI.NotificationCenter.ViewModel.INotificationFactoryProvider, NotificationCenter.Services.NotificationFactoryProvider>();
            // Platform threat exclusion requests are bound to the Kis ThreatExcludeRequest with
            // the default lifetime.
            _container.RegisterType<NorveVia.UI.Platform.Services.Threats.IThreatExcludeRequest, Kis.UI.Services.Threats.ThreatExcludeRequest>();
            _container.MapInterface<Kis.UI.NotificationCenter.IScrollableViewProvider, NotificationCenter.ViewModel.ViewModelProvider.KesNotificationCenterViewModelProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IThreatGroupProvider>();
        }

        /// <summary>
        /// Registers the native report cleaner proxy and a Transient platform cleaner for reports
        /// and quarantine.
        /// </summary>
        private void InitializeReportsAndQuarantineSettings()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportCleanerProxy>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Threats.IReportsAndQuarantineCleaner, NorveVia.UI.Platform.Services.Threats.ReportsAndQuarantineCleaner>(LifetimeType.Transient);
        }

        /// <summary>
        /// Encryption is grouped by feature: crypto containers, portable mode and
        /// challenge-response first, then removable drives, then full disk encryption, then the
        /// monitor window, and last an optional BitLocker password history checker. Each group
        /// registers its native services and subscriptions first. Its service classes are
        /// Singletons.
        /// </summary>
        private void InitializeEncryption()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IChallengeResponseFacade2>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.ChallengeResponseFacadeEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.CryptoArchiveEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableVolumeUnlockAccess>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeFacade>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.FileEncryption.IFileEncryptionFacade>();

            _container.RegisterType<Services.Encryption.CryptoContainerService>(LifetimeType.Singleton);
            _container.RegisterType<Services.Encryption.PortableModeService>(LifetimeType.Singleton);
            _container.RegisterType<Kis.UI.Services.Encryption.IChallengeResponseService, Services.Encryption.ChallengeResponseService>(LifetimeType.Singleton);

            // The close confirmation window is registered as a view alone, while the other
            // encryption windows are paired with view models.
            _container.RegisterView<Encryption.CryptoContainer.View.CryptoContainerCloseConfirmationWindow>();
            _container.RegisterViewAndViewModelFactory<Encryption.CryptoContainer.View.CryptoContainerWindow, Encryption.CryptoContainer.ViewModel.CryptoContainerViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.PortableMode.View.PortableModeUnlockWindow, Encryption.PortableMode.ViewModel.PortableModeUnlockViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.PortableMode.View.PortableModeInitialWindow, Encryption.PortableMode.ViewModel.PortableModeInitialViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.PortableMode.View.PortableModeChangeWindow, Encryption.PortableMode.ViewModel.PortableModeChangeViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.ChallengeResponse.View.ChallengeResponseWindow, Encryption.ChallengeResponse.ViewModel.ChallengeResponseViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.ChallengeResponse.View.ChallengeActivationResultWindow, Encryption.ChallengeResponse.ViewModel.ChallengeActivationResultViewModel>();

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableDriveEncryptionEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEventsSubscription>();
            _container.RegisterViewAndViewModelFactory<Encryption.RemovableDrive.View.RemovableDriveProgressView, Encryption.RemovableDrive.ViewModel.RemovableDriveProgressViewModel>();
            _container.RegisterType<Services.Encryption.RemovableDriveService>(LifetimeType.Singleton);

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswords>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.FdePasswordRequestEventsSubscription>();
            _container.RegisterType<Services.Encryption.FullDiskEncryptionService>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<Encryption.FullDiskEncryption.View.FdePasswordRequestView, Encryption.FullDiskEncryption.ViewModel.FdePasswordRequestViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.FullDiskEncryption.View.FdeBitlockerPasswordRequestView, Encryption.FullDiskEncryption.ViewModel.FdeBitlockerPasswordRequestViewModel>();
            _container.RegisterViewAndViewModelFactory<Encryption.FullDiskEncryption.View.FdeBitlockerRecoveryKeyPathRequestView, Encryption.FullDiskEncryption.ViewModel.FdeBitlockerRecoveryKeyPathRequestViewModel>();

            _container.RegisterViewAndViewModelFactory<Encryption.EncryptionMonitor.View.EncryptionMonitorWindow, Encryption.EncryptionMonitor.ViewModel.EncryptionMonitorViewModel>();

            // RegisterEkaOptionalService is used here without a condition, as it is for the queued
            // ODS checker and the report info provider.
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.BitlockerManagement.Facade.IBitlockerPasswordHistoryChecker>();
        }

        /// <summary>
        /// The static HelpProvider.HelpInfo is assigned during registration from a resolved
        /// KesHelpInfo. The site availability service and the help URL provider are registered just
        /// before that resolve.
        /// </summary>
        private void InitializeHelp()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISiteAvailabilityProvider>();
            _container.RegisterType<NorveVia.UI.Core.Help.IHelpUrlProvider, Common.Help.KesHelpUrlProvider>();
            NorveVia.UI.Core.Help.HelpProvider.HelpInfo = _container.Resolve<Common.Help.KesHelpInfo>();
        }

        /// <summary>
        /// Registers the scan services and eight scan settings pages. Seven are Kis pages; one is
        /// the KES system integrity check page.
        /// </summary>
        private void InitializeScans()
        {
            // The native queued ODS task checker is optional with no condition. The Kis checker
            // service interface on the next line is bound to the KES QueuedOdsTaskCheckerService.
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Bl.IQueuedOdsTaskChecker>();
            _container.RegisterType<Kis.UI.Services.Scan.IQueuedOdsTaskCheckerService, Services.Scan.QueuedOdsTaskCheckerService>();
            // ProfileStateCache and the KES scan task manager are Singletons, while
            // SimLocalTasksCollection is Transient.
            _container.RegisterType<Kis.UI.Services.ProfileStateCache>(LifetimeType.Singleton);
            _container.RegisterType<Services.Scan.Common.SimLocalTasksCollection>(LifetimeType.Transient);
            _container.RegisterType<Kis.UI.Services.Scan.IPlatformScanTaskManager, Services.Scan.KesScanTaskManager>(LifetimeType.Singleton);
            // KesScanSettingsControllerFactory stands in for the Kis base
            // ScanSettingsControllerFactory as a Singleton.
            _container.RegisterType<Kis.UI.Services.Settings.ScanSettingsControllerFactory, Services.Scan.KesScanSettingsControllerFactory>(LifetimeType.Singleton);

            _container.RegisterType<NorveVia.Platform.UI.Services.Scan.IAdministratorProtectionAvailabilityProvider, NorveVia.Platform.UI.Services.Scan.AdministratorProtectionAvailabilityProvider>(LifetimeType.Transient);

            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.FullScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.FullScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.CriticalAreaScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.CriticalAreaScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.CustomScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.CustomScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.ContextScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.ContextScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.RemovableScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.RemovableScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.IdleScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.IdleScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.Settings.View.Scanning.IntegrityScanSettingsPage, Kis.UI.Settings.ViewModel.Scanning.IntegrityScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Scanning.SystemIntegrityCheckSettingsPage, Settings.ViewModel.Scanning.SystemIntegrityCheckSettingsViewModel>();
        }

        /// <summary>
        /// The progress task bar providers for scans and updates are bound to KES implementations
        /// with the default lifetime.
        /// </summary>
        private void InitializeProgressTaskBar()
        {
            _container.RegisterType<NorveVia.Platform.UI.Shell.ProgressTaskBar.IScanInfoProviderService, ProgressTaskBar.KesScanInfoProviderService>();
            _container.RegisterType<NorveVia.Platform.UI.Shell.ProgressTaskBar.IUpdateInfoProviderService, ProgressTaskBar.KesUpdateInfoProviderService>();
        }

        /// <summary>
        /// The dashboard view is built by a factory that resolves DashboardViewModel and sets it as
        /// DataContext in the object initializer, without the pairing helper.
        /// BBDashboardInitializer is then closed over this KES view type.
        /// </summary>
        private void InitializeDashboard()
        {
            _container.RegisterType<Dashboard.View.KesBBDashboardView>(new InjectionFactory(c => new Dashboard.View.KesBBDashboardView { DataContext = c.Resolve<Dashboard.ViewModel.DashboardViewModel>() }));
            _container.RegisterType<NorveVia.Platform.UI.Shell.Dashboard.Services.IDashboardInitilizer, NorveVia.Platform.UI.Dashboard.Services.BBDashboardInitializer<Dashboard.View.KesBBDashboardView>>();
        }

        /// <summary>
        /// Registers the native keyboard authorization factories and BadUSB state events, the
        /// settings and authorization request view pairs, a Transient launcher and a Singleton
        /// request handler.
        /// </summary>
        private void InitializeBadUsb()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationControllerFactory>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputProcessorFactory>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.BadUsbStateEventsSubscription>();

            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.BadUsb.BadUsbSettingsPage, Settings.ViewModel.Protection.BadUsb.BadUsbSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<UI.BadUsb.View.KeyboardAuthorizationRequestView, UI.BadUsb.ViewModel.KeyboardAuthorizationRequestViewModel>();
            _container.RegisterType<BadUsb.Service.BadUsbViewLauncher>(LifetimeType.Transient);
            _container.RegisterType<BadUsb.Service.KeyboardAuthorizationRequestHandler>(LifetimeType.Singleton);
        }

        /// <summary>
        /// The condition passed is a constant false, not a product feature check, so nothing is
        /// resolved to decide it.
        /// </summary>
        private void InitializeGeneralSettings()
        {
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsAutoDetectionStateEventsSubscription>(() => false);
        }

        /// <summary>
        /// The remediation engine settings page is paired with its view model, and its launcher is
        /// a Singleton.
        /// </summary>
        private void InitializeRemediationEngine()
        {
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.RemediationEngine.RemediationEngineSettingsPage, Settings.ViewModel.Protection.RemediationEngine.RemediationEngineSettingsViewModel>();
            _container.RegisterType<RemediationEngine.Service.RemediationEngineViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Pairs the technologies page with its view model and registers the native detection
        /// technologies statistics.
        /// </summary>
        private void InitializeTechnologiesPage()
        {
            _container.RegisterViewAndViewModelFactory<Technologies.TechnologiesPage, Technologies.TechnologiesPageViewModel>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Antimalware.Statistics.IDetectionTechnologiesStatistics>();
        }

        /// <summary>
        /// The behaviour detection settings page is paired with its view model, and its launcher is
        /// a Singleton.
        /// </summary>
        private void InitializeBehaviourDetection()
        {
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.BehaviourDetection.BehaviourDetectionSettingsPage, Settings.ViewModel.Protection.BehaviourDetection.BehaviourDetectionSettingsViewModel>();
            _container.RegisterType<BehaviourDetection.Service.BehaviourDetectionViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Anticryptor pairs three views: its settings page, the exclusion computers window and the
        /// masked exclusions window.
        /// </summary>
        private void InitializeAnticryptor()
        {
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.Anticryptor.AnticryptorSettingsPage, Settings.ViewModel.Protection.Anticryptor.AnticryptorSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.Anticryptor.ExclusionComputersWindow, Settings.ViewModel.Protection.Anticryptor.ExclusionComputersViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.Anticryptor.MaskedExclusionsWindow, Settings.ViewModel.Protection.Anticryptor.MaskedExclusionsViewModel>();
        }

        /// <summary>
        /// The exploit prevention launcher is a Singleton bound to the KES implementation.
        /// </summary>
        private void InitializeExploitPrevention()
        {
            _container.RegisterType<UI.ExploitPrevention.Service.IExploitPreventionViewLauncher, ExploitPrevention.Service.ExploitPreventionViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Registers the native trial code, authenticated licensing and allowed tasks services,
        /// then the KES licensing and activation launchers as Singletons.
        /// </summary>
        private void InitializeLicensing()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ITrialCodeProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Licensing.IAllowedTasksManager>();
            _container.RegisterType<Licensing.Services.KesLicensingViewLauncher>(LifetimeType.Singleton);
            _container.RegisterType<Activation.Services.KesActivationViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// The property providers for the active and reserve licenses and the reserve license hints
        /// provider are all Transient.
        /// </summary>
        private void InitializeLicenseManager()
        {
            _container.RegisterType<Licensing.ViewModel.Properties.KesActiveLicensePropertiesProvider>(LifetimeType.Transient);
            _container.RegisterType<Licensing.ViewModel.Properties.KesReserveLicensePropertiesProvider>(LifetimeType.Transient);
            _container.RegisterType<Licensing.ViewModel.Hints.KesReserveLicenseHintsProvider>(LifetimeType.Transient);
        }

        /// <summary>
        /// KesLicenseActivationContext is a Singleton while KesActivationController is Transient.
        /// Every controller resolved is served by the one Singleton context registration.
        /// </summary>
        private void InitializeLicenseActivation()
        {
            _container.RegisterViewAndViewModelFactory<Activation.View.KesLicenseActivationWizard, Activation.ViewModel.KesLicenseActivationWizardViewModel>();
            _container.RegisterType<Activation.Services.KesLicenseActivationContext>(LifetimeType.Singleton);
            _container.RegisterType<Activation.Services.KesActivationController>(LifetimeType.Transient);
        }

        /// <summary>
        /// Adaptive anomalies control binds the native heuristic info provider, the groups provider
        /// and the launcher, and pairs the settings page. HeuristicsListView is registered both
        /// through RegisterView and as a plain type.
        /// </summary>
        private void InitializeAdaptiveAnomaliesControl()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Sw.IHeuristicInfoProvider>();
            _container.RegisterType<AdaptiveAnomaliesControl.Services.IHeuristicGroupsProvider, AdaptiveAnomaliesControl.Services.HeuristicGroupsProvider>();
            _container.RegisterType<AdaptiveAnomaliesControl.Services.IAdaptiveAnomaliesControlViewLauncher, AdaptiveAnomaliesControl.Services.AdaptiveAnomaliesControlViewLauncher>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.AdaptiveAnomaliesControl.AdaptiveAnomaliesControlSettingsPage, Settings.ViewModel.Protection.AdaptiveAnomaliesControl.AdaptiveAnomaliesControlSettingsViewModel>();
            _container.RegisterView<Settings.View.Protection.AdaptiveAnomaliesControl.HeuristicsListView>();
            _container.RegisterType<Settings.View.Protection.AdaptiveAnomaliesControl.HeuristicsListView>();
        }

        /// <summary>
        /// The mail antivirus launcher is a Singleton and the advanced settings page is paired. The
        /// attachments filter page and its view model are registered as two separate concrete
        /// types.
        /// </summary>
        private void InitializeMailAntivirus()
        {
            _container.RegisterType<Kis.UI.MailAntiVirus.Services.IMailAntiVirusViewLauncher, Kis.UI.MailAntiVirus.Services.MailAntiVirusViewLauncher>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus.MailAvAdvancedSettingsPage, NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus.MailAvAdvancedSettingsViewModel>();
            _container.RegisterType<NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus.AttachmentsFilterActionsPage>();
            _container.RegisterType<NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus.AttachmentsFilterActionsViewModel>();
        }

        /// <summary>
        /// File antivirus pairs platform views with Kis view models: the settings page, the scan
        /// scope page and the pause settings.
        /// </summary>
        private void InitializeFileAntivirus()
        {
            _container.RegisterType<Kis.UI.FileAntiVirus.Services.IFileAntiVirusViewLauncher, Kis.UI.FileAntiVirus.Services.FileAntiVirusViewLauncher>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus.FileAntivirusSettingsPage, Kis.UI.Settings.ViewModel.FileAntivirusSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus.FileAntivirusScanScopePage, Kis.UI.Settings.ViewModel.Protection.FileAntivirus.FileAntivirusScanScopeViewModel>();
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.Performance.FileAntivirusPauseSettings, NorveVia.Platform.UI.Settings.ViewModel.Performance.FileAntivirusPauseSettingsViewModel>();
        }

        /// <summary>
        /// The AMSI launcher is a Singleton bound to the Kis implementation.
        /// </summary>
        private void InitializeAmsi()
        {
            _container.RegisterType<Kis.UI.Amsi.Services.IAmsiViewLauncher, Kis.UI.Amsi.Services.AmsiViewLauncher>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Pairs the web resources rules list and schedule list pages, binds the URL serializer,
        /// and registers the native test access proxy.
        /// </summary>
        private void InitializeWebControl()
        {

            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.WebControl.WebResourcesAccessRulesListPage, Settings.ViewModel.Protection.WebControl.WebResourcesAccessRulesListViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.WebControl.ScheduleListPage, Settings.ViewModel.Protection.WebControl.ScheduleListViewModel>();

            _container.RegisterType<WebControl.IUrlsSerializer, WebControl.Service.UrlsSerializer>();

            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.WebControlTask.ITestAccessProxy>();
        }

        /// <summary>
        /// Device control registers native settings import and export, eight view pairs and
        /// RequestAccessWindow as a view alone, then its launcher and helper services.
        /// </summary>
        private void InitializeDeviceControl()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsImporter>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ISettingsExporter>();

            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.DeviceControlSettingsView, Settings.ViewModel.Protection.DeviceControl.DeviceControlSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.AntiBridging.AntiBridgingView, Settings.ViewModel.Protection.DeviceControl.AntiBridging.AntiBridgingViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.RequestAccess.ConnectedDevicesListView, Settings.ViewModel.Protection.DeviceControl.RequestAccess.ConnectedDevicesViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.RequestAccess.CreateRequestAccessView, Settings.ViewModel.Protection.DeviceControl.RequestAccess.CreateRequestAccessViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.DeviceTypes.DeviceTypesWindow, Settings.ViewModel.Protection.DeviceControl.DeviceTypes.DeviceTypesWindowViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.ConnectionBuses.ConnectionBusesList, Settings.ViewModel.Protection.DeviceControl.ConnectionBuses.ConnectionBusesViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.TrustedDevices.TrustedDevicesPage, Settings.ViewModel.Protection.DeviceControl.TrustedDevices.TrustedDevicesViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.DeviceControl.TrustedDevices.TrustedDevicePage, Settings.ViewModel.Protection.DeviceControl.TrustedDevices.EditTrustedDeviceViewModel>();
            _container.RegisterView<Settings.View.Protection.DeviceControl.RequestAccess.RequestAccessWindow>();

            _container.RegisterType<DeviceControl.Service.IDeviceControlViewLauncher, DeviceControl.Service.DeviceControlViewLauncher>(LifetimeType.Singleton);
            // DeviceTypesViewModelFactory is the only registration in this module with a PerThread
            // lifetime. SidCache and PrincipalsFactory below are Transient.
            _container.RegisterType<Settings.ViewModel.Protection.DeviceControl.Services.IDeviceTypesViewModelFactory, Settings.ViewModel.Protection.DeviceControl.Services.DeviceTypesViewModelFactory>(LifetimeType.PerThread);
            _container.RegisterType<Settings.ViewModel.Protection.DeviceControl.Services.SidCache>(LifetimeType.Transient);
            _container.RegisterType<Settings.ViewModel.Protection.DeviceControl.Services.PrincipalsFactory>(LifetimeType.Transient);
        }

        private void InitalizeWebAntivirus()
        {
        }

        /// <summary>
        /// Two optional threat services share the FileThreatProtectionFeature condition with
        /// IThreatsInfoProvider in RegisterTypes. The rest are unconditional native services, the
        /// threat URL provider, and the platform quarantine view paired with the KES
        /// QuarantineViewModel.
        /// </summary>
        private void InitializeBackup()
        {
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Antimalware.IRollbackInfoProvider>(
                () => _container.Resolve<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider>().IsProductFeatureInstalled(
                    NorveVia.Platform.NativeInterop.KesProductFeatures.FileThreatProtectionFeature));
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Antimalware.IThreatsOperations>(
                () => _container.Resolve<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProvider>().IsProductFeatureInstalled(
                    NorveVia.Platform.NativeInterop.KesProductFeatures.FileThreatProtectionFeature));
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IThreatOperations>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.IQbUserFacade>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatRegistry>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Threats.IThreatUrlProvider, Kis.UI.Services.Threats.ThreatUrlProvider>();
            _container.RegisterViewAndViewModelFactory<NorveVia.UI.Platform.Views.Quarantine.View.QuarantineView, Backup.ViewModel.QuarantineViewModel>();
        }

        /// <summary>
        /// Network threat protection registers the NetAttackBlocker exclusions page and view model
        /// separately, the network monitor window pair and its inner view, and the native banned
        /// hosts list. It ends with four Transient view settings classes, one of which lives in the
        /// application control namespace.
        /// </summary>
        private void InitializeNetworkThreatProtection()
        {
            _container.RegisterView<NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker.NetAttackBlockerExclusionsPage>();
            _container.RegisterType<NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker.NetAttackBlockerExclusionsViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.NetworkMonitor.View.NetworkMonitorWindow, Kis.UI.NetworkMonitor.ViewModel.NetworkMonitorViewModel>();
            _container.RegisterView<Kis.UI.NetworkMonitor.View.NetworkMonitorView>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem.IBannedHosts>();
            _container.RegisterType<Kis.UI.ApplicationControl.ViewModel.ApplicationActivity.ApplicationActivityViewSettings>(LifetimeType.Transient);
            _container.RegisterType<Kis.UI.NetworkMonitor.ViewModel.NetworkTrafficViewSettings>(LifetimeType.Transient);
            _container.RegisterType<Kis.UI.NetworkMonitor.ViewModel.NetworkActivityViewSettings>(LifetimeType.Transient);
            _container.RegisterType<Kis.UI.NetworkMonitor.ViewModel.NetworkActivityOpenPortsViewSettings>(LifetimeType.Transient);
        }

        /// <summary>
        /// Registers the native balloon queue, its events and the notification settings services.
        /// It then binds the KES navigation locker and balloon actions executer, the Kis
        /// notification settings, and a Singleton toasts LRU cache.
        /// </summary>
        private void InitializeBalloons()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonQueueEventsSubscription>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacadeFactory>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsProvider>();
            _container.RegisterType<NorveVia.UI.Platform.Services.ViewNavigation.INavigationLockerService, Services.Balloons.KesNavigationLockerService>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Toasts.IReportsBasedToastsDataLruCache, Services.Balloons.KesReportsBasedToastsDataLruCache>(LifetimeType.Singleton);
            _container.RegisterType<NorveVia.UI.Platform.Services.Settings.IBalloonNotificationsSettings, Kis.UI.Services.Settings.NotificationsSettings>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Toasts.IBalloonActionsExecuter, Services.KesBalloonActionsExecuter>();
        }

        /// <summary>
        /// Extends the base reports setup: base.InitializeReports runs first, then static report
        /// grid metadata is set from the KSVLA availability service resolved now. For example,
        /// IsKsvlaAvailable true gives ProductKind.Ksvla and false gives ProductKind.Kes.
        /// SetSkipUserFiltration(true) follows. Both are static calls, not settings on a particular
        /// grid.
        /// </summary>
        protected override void InitializeReports()
        {
            base.InitializeReports();
            NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.Settings.SetProductKind(_container.Resolve<NorveVia.Kes.UI.Services.KSVLA.IKsvlaAvailabilityService>().IsKsvlaAvailable
                ? NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.ProductKind.Ksvla
                : NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.ProductKind.Kes);
            NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.Settings.SetSkipUserFiltration(true);
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportStateProvider>();
            _container.RegisterType<Kis.UI.Reporting.Services.IReportsSystemInformationProvider, Kis.UI.Reporting.Services.ReportsSystemInformationProvider>();

            // The reports window is paired with ReportsListViewModel, and the native report info
            // provider is optional without a condition.
            _container.RegisterViewAndViewModelFactory<Kis.UI.Reporting.View.NewReportsWindow, Kis.UI.Reporting.ViewModel.ReportsListViewModel>();

            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.IReportInfoProvider>();
        }

        /// <summary>
        /// Message templates get a Singleton launcher and the template view pair.
        /// </summary>
        private void InitializeMessageTemplates()
        {
            _container.RegisterType<MessageTemplates.Services.IMessageTemplatesViewLauncher, MessageTemplates.Services.MessageTemplatesViewLauncher>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<MessageTemplates.View.MessageTemplateView, MessageTemplates.ViewModel.MessageTemplateViewModel>();
        }

        /// <summary>
        /// Registers the native exit locker and the Singleton alert services. KesAlertDispatcher is
        /// bound as IKesAlertDispatcher, and the PlatformAlertDispatcher base class is mapped onto
        /// it.
        /// </summary>
        private void InitializeAlerts()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLocker>();
            _container.RegisterType<Kis.UI.Alerts.Services.CancelAlertService>(LifetimeType.Singleton);
            _container.RegisterType<Kis.UI.Alerts.Services.AlertQueueWithCancelation>(LifetimeType.Singleton);
            _container.RegisterType<NorveVia.UI.Platform.Services.Controls.NotificationViewStatistics>(LifetimeType.Singleton);
            _container.RegisterType<Alerts.IKesAlertDispatcher, Alerts.KesAlertDispatcher>(LifetimeType.Singleton);
            _container.MapInterface<NorveVia.Platform.UI.Alerts.PlatformAlertDispatcher, Alerts.KesAlertDispatcher>();

            // Code resolving the removable drive locked alert base view model receives the
            // encryption area's concrete class.
            _container.RegisterType<Alerts.ViewModel.RemovableDrive.RemovableDriveEncryptionLockedAlertViewModelBase, Encryption.RemovableDrive.ViewModel.RemovableDriveEncryptionLockedAlertViewModel>();
        }

        /// <summary>
        /// KesPrincipalsFactory stands in for the Kis base principals factory, and the main
        /// principal settings page uses the Kis holder view model. The allowance checker is
        /// Transient, and password view models come from the encryption common factory.
        /// </summary>
        private void InitializePasswordProtection()
        {
            _container.RegisterType<Kis.UI.Settings.ViewModel.PasswordProtection.BasePrincipalsFactory, Settings.ViewModel.PasswordProtection.KesPrincipalsFactory>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Additional.PasswordControl.KesMainPrincipalSettingsPage, Kis.UI.Settings.ViewModel.PasswordProtection.PrincipalSettingsHolderViewModel>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Password.IPasswordAllowanceChecker, Kis.UI.Services.Password.PasswordAllowanceChecker>(LifetimeType.Transient);
            _container.RegisterType<Platform.UI.Services.Password.IPasswordViewModelFactory, Encryption.Common.PasswordViewModelFactory>();
        }

        /// <summary>
        /// The policy state provider and its events are native services. PolicyStateService is
        /// bound for the Kis policy interface as a Singleton.
        /// </summary>
        private void InitializePolicyService()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Facade.PolicyStateEventsSubscription>();
            _container.RegisterType<Kis.UI.Services.Policy.IPolicyStateService, Services.PolicyStateService>(LifetimeType.Singleton);
        }

        /// <summary>
        /// Registers application control services, with safe mode affecting three places.
        /// IApplicationInfoProvider is optional with IsNotSafeMode as its condition.
        /// IProcessInfoProvider is chosen by calling IsNotSafeMode now. ApplicationActivityView
        /// goes through the safe mode stub helper.
        /// </summary>
        private void InitializeApplicationControl()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSettings>();
            // IsNotSafeMode is passed as a method group, so the optional registration receives the
            // check itself, not a value computed now.
            _container.RegisterEkaOptionalService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>(
                IsNotSafeMode);
            // A Func is registered that resolves IApplicationInfoProvider each time it is invoked,
            // so a consumer can take the provider later instead of at its own construction.
            _container.RegisterType<Func<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>>(
                c => new Func<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>(c.Resolve<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider>));
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IProcessController>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITrafficStatisticsProvider>();

            // Unlike the delegate above, IsNotSafeMode is called here once. True registers the
            // native process info provider; false binds the Kis ProcessInfoProviderStub. Exactly
            // one implementation is registered.
            if (IsNotSafeMode())
                _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider>();
            else
                _container.RegisterType<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IProcessInfoProvider, Kis.UI.SafeMode.ServicesStub.ProcessInfoProviderStub>();

            // The application control launcher is Transient, and the settings page on the
            // following line uses the KES view model.
            _container.RegisterType<Kis.UI.Services.ApplicationControl.IApplicationControlViewLauncher, Kis.UI.Services.ApplicationControl.ApplicationControlViewLauncher>(LifetimeType.Transient);

            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.ApplicationControl.ApplicationControlSettingsPage, Settings.ViewModel.Protection.ApplicationControl.KesApplicationControlSettingsViewModel>();

            _container.RegisterViewAndViewModelFactory<Kis.UI.ApplicationControl.View.ApplicationManager.ApplicationRestrictionsWindow, Kis.UI.ApplicationControl.ViewModel.ApplicationManager.ApplicationManagerViewModel>();
            _container.RegisterView<Kis.UI.ApplicationControl.View.ApplicationRulesEdit.ApplicationRulesEditControl>();
            _container.RegisterView<Kis.UI.ApplicationControl.View.ApplicationManager.ApplicationRestrictionsControl>();
            // The launcher opens these two windows by name and hands their view models none of the
            // request's values, so each is registered as a view alone.
            _container.RegisterView<Kis.UI.ApplicationControl.View.ApplicationActivity.ApplicationExecuteChainView>();
            _container.RegisterView<Kis.UI.ApplicationControl.View.ApplicationRulesEdit.ApplicationRulesEditView>();
            _container.RegisterType<Kis.UI.ApplicationControl.Services.NavigationInApplicationActivityWindow>(LifetimeType.Singleton);
            // The factory builds ApplicationActivityView from three resolved services: the region
            // manager, the password protected areas controller, and the Singleton
            // NavigationInApplicationActivityWindow registered on the previous line. The helper
            // receives that factory alongside the view and view model types.
            RegisterWindowAndViewModelWithSafeModeStub<Kis.UI.ApplicationControl.View.ApplicationActivity.ApplicationActivityView, Kis.UI.ApplicationControl.ViewModel.ApplicationActivity.ApplicationActivityViewModel>(
                () => new Kis.UI.ApplicationControl.View.ApplicationActivity.ApplicationActivityView(_container.Resolve<Prism.Regions.IRegionManager>(), _container.Resolve<Kis.UI.Services.Password.PasswordProtectedAreasController>(),
                    _container.Resolve<Kis.UI.ApplicationControl.Services.NavigationInApplicationActivityWindow>()));
            // The activity control is a view alone, while the process tree and application list
            // views are paired with view models.
            _container.RegisterView<Kis.UI.ApplicationControl.View.ApplicationActivity.ApplicationActivityControl>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.ApplicationControl.View.ApplicationActivity.ProcessTreeView, Kis.UI.ApplicationControl.ViewModel.ApplicationActivity.ProcessTreeViewModel>();
            _container.RegisterViewAndViewModelFactory<Kis.UI.ApplicationControl.View.ApplicationActivity.ApplicationListView, Kis.UI.ApplicationControl.ViewModel.ApplicationActivity.ApplicationListViewModel>();

            // System performance info is a native service, and the network monitor command
            // provider below is Transient.
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ISystemPerformanceInfoProvider>();

            _container.RegisterType<Kis.UI.NetworkMonitor.Service.NetworkMonitorCommandProvider>(LifetimeType.Transient);
        }

        /// <summary>
        /// The firewall networks page is a platform view paired with a Kis view model.
        /// </summary>
        private void InitializeFirewall()
        {
            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.Firewall.FirewallNetworks, Kis.UI.Settings.ViewModel.Protection.Firewall.FirewallNetworksViewModel>();
        }

        /// <summary>
        /// Pairs the six KSVLA settings pages, from the general page to connection protection, with
        /// their KES view models.
        /// </summary>
        private void InitializeKsvla()
        {
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaSettingsPage, Settings.ViewModel.Protection.Ksvla.KsvlaSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaViisSettingsPage, Settings.ViewModel.Protection.Ksvla.KsvlaViisComponentViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaSvmSettingsPage, Settings.ViewModel.Protection.Ksvla.KsvlaSvmComponentViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaConnectionTagPage, Settings.ViewModel.Protection.Ksvla.KsvlaConnectionTagComponentViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaSelectionAlgorithmPage, Settings.ViewModel.Protection.Ksvla.KsvlaSelectionAlgorithmComponentViewModel>();
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.KSVLA.KsvlaConnectionProtectionSettingsPage, Settings.ViewModel.Protection.Ksvla.KsvlaConnectionProtectionComponentViewModel>();
        }

        /// <summary>
        /// Enterprise application control registers its own types through a static helper given
        /// this container.
        /// </summary>
        private void InitializeEnterpriseApplicationControl()
        {
            EnterpriseApplicationControl.ServiceRegistration.Register(_container);
        }

        private void InitializeLogInspector()
        {
            _container.RegisterViewAndViewModelFactory<Settings.View.Protection.LogInspector.LogInspectorSettingsPage, Settings.ViewModel.Protection.LogInspector.LogInspectorSettingsViewModel>();
        }

        /// <summary>
        /// The system integrity monitor registers its own types through a static helper given this
        /// container.
        /// </summary>
        private void InitializeSystemIntegrityMonitor()
        {
            SystemIntegrityMonitor.ServiceRegistration.Register(_container);
        }

        /// <summary>
        /// Registers the native IKesKartMigrationManager and pairs MigrationToKartWindow with its
        /// view model.
        /// </summary>
        private void InitializeMigration()
        {
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationManager>();
            _container.RegisterViewAndViewModelFactory<Migration.View.MigrationToKartWindow, Migration.ViewModel.MigrationToKartViewModel>();
        }

        /// <summary>
        /// RaVpnTaskManager is a Singleton, and the settings page pair is the one
        /// RegisterMenuPanelViews names by type name. The events subscription is the only
        /// RegisterEkaService call in the module with an explicit Singleton lifetime.
        /// </summary>
        private void InitializeRaVpn()
        {
            _container.RegisterType<RaVpn.Services.RaVpnTaskManager>(LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<RaVpn.View.RaVpnTaskSettingsPage, RaVpn.ViewModel.RaVpnTaskSettingsViewModel>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnTaskEvents>();
            _container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.Product.Ztna.RaVpnTaskEventsSubscription>(LifetimeType.Singleton);
        }
    }
}
