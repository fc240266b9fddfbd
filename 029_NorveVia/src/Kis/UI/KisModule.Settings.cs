/*
 * Registers the settings area's pages, windows and view models with the module's dependency
 * container, along with the providers, controllers and search types those pages use.
 * InitializeSettings is one part of the partial KisModule class and writes into the shared
 * _container field. It only records type mappings and lifetimes and resolves nothing itself. Most
 * views are paired with their view model through RegisterViewAndViewModelFactory. A few views are
 * registered alone with RegisterView or RegisterType, and their view models are added by separate
 * calls. The application control and network pages go through the module's own
 * RegisterViewAndViewModelWithSafeModeStub helper instead of _container.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.AntiBanner;
using NorveVia.Kis.UI.Services.Search;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View.Additional;
using NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings;
using NorveVia.Kis.UI.Settings.View.Additional.PasswordControl;
using NorveVia.Kis.UI.Settings.View.Additional.SecureDataInput;
using NorveVia.Kis.UI.Settings.View.Additional.ThreatsAndExclusions;
using NorveVia.Kis.UI.Settings.View.Additional.Update;
using NorveVia.Kis.UI.Settings.View.Interface;
using NorveVia.Kis.UI.Settings.View.Network;
using NorveVia.Kis.UI.Settings.View.Performance;
using NorveVia.Kis.UI.Settings.View.PremiumServices;
using NorveVia.Kis.UI.Settings.View.PremiumServices.RemoteControlDetection;
using NorveVia.Kis.UI.Settings.View.Privacy;
using NorveVia.Kis.UI.Settings.View.Protection;
using NorveVia.Kis.UI.Settings.View.Protection.AntiBanner;
using NorveVia.Kis.UI.Settings.View.Protection.AntiFingerprinting;
using NorveVia.Kis.UI.Settings.View.Protection.DoNotTrack;
using NorveVia.Kis.UI.Settings.View.Protection.Firewall;
using NorveVia.Kis.UI.Settings.View.Protection.Pup;
using NorveVia.Kis.UI.Settings.View.Protection.SystemWatcher;
using NorveVia.Kis.UI.Settings.View.Protection.WeakSettingsScan;
using NorveVia.Kis.UI.Settings.View.Scanning;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Additional;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.ReportsAndQuarantine;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.Update;
using NorveVia.Kis.UI.Settings.ViewModel.Interface;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection;
using NorveVia.Kis.UI.Settings.ViewModel.Performance;
using NorveVia.Kis.UI.Settings.ViewModel.PremiumServices;
using NorveVia.Kis.UI.Settings.ViewModel.PremiumServices.RemoteControlDetection;
using NorveVia.Kis.UI.Settings.ViewModel.Privacy;
using NorveVia.Kis.UI.Settings.ViewModel.Protection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiBanner;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Pup;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SafeMoney;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WeakSettingsScan;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kis.UI.Settings.ViewModel.SystemWatcher;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.Platform.UI.Settings.View.Network;
using NorveVia.Platform.UI.Settings.View.Protection.Amsi;
using NorveVia.Platform.UI.Settings.View.Protection.ApplicationControl;
using NorveVia.Platform.UI.Settings.View.Protection.FileAntivirus;
using NorveVia.Platform.UI.Settings.View.Protection.Firewall;
using NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus;
using NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker;
using NorveVia.Platform.UI.Settings.View.Protection.Performance;
using NorveVia.Platform.UI.Settings.View.Protection.WebAntivirus;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Settings.ViewModel.Network;
using NorveVia.Platform.UI.Settings.ViewModel.Performance;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.Amsi;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Resolution;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI
{
    public partial class KisModule : PlatformModule
    {
        /// <summary>
        /// These registrations must be in place before anything asks _container for a settings
        /// page, view model or service. The types are grouped by settings area under the existing
        /// headings. Where an interface or base type is given first, the second type is the class
        /// registered to answer requests for the first.
        /// </summary>
        private void InitializeSettings()
        {
            // NotificationSoundService is registered by its concrete type with the Scoped
            // lifetime. Other entries here are Transient or pass no LifetimeType at all.
            _container.RegisterType<NotificationSoundService>(LifetimeType.Scoped);

            _container.RegisterViewAndViewModelFactory<SettingsCategoriesPage, SettingsCategoriesPageViewModel>();

            // Each top-level group gets its own catalog page and catalog view model: protection,
            // privacy, premium services and performance.
            _container.RegisterViewAndViewModelFactory<ProtectionSettingsCatalogPage, ProtectionSettingsCatalogViewModel>();
            _container.RegisterViewAndViewModelFactory<PrivacySettingsCatalogPage, PrivacySettingsCatalogViewModel>();
            _container.RegisterViewAndViewModelFactory<PremiumServicesSettingsCatalogPage, PremiumServicesSettingsCatalogViewModel>();
            _container.RegisterViewAndViewModelFactory<PerformanceSettingsCatalogPage, PerformanceSettingsCatalogViewModel>();

            // The performance detail page has its own view model type, distinct from the
            // performance catalog view model on the line above.
            _container.RegisterViewAndViewModelFactory<PerformanceSettingsPage, PerformanceSettingsViewModel>();

            // Самозащита

            _container.RegisterViewAndViewModelFactory<NorveVia.Platform.UI.Settings.View.Protection.SelfDefence.SelfDefenceSettingsPage,
                                              NorveVia.Kis.UI.Settings.ViewModel.Protection.SelfDefence.SelfDefenceSettingsViewModel>();


            // Слабые настройки

            _container.RegisterViewAndViewModelFactory<WeakSettingsScanSettingsPage, WeakSettingsScanSettingsViewModel>();


            // Do Not Track 

            _container.RegisterViewAndViewModelFactory<DoNotTrackSettingsPage, DoNotTrackSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<DoNotTrackSiteListPage, DoNotTrackSiteListViewModel>();
            _container.RegisterViewAndViewModelFactory<DoNotTrackAdvancedSettingsPage, DoNotTrackAdvancedSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<DoNotTrackExclusionsPage, DoNotTrackExclusionsViewModel>();

            // DntSitesProvider is a concrete registration with the Transient lifetime.
            // AfpSitesProvider in the anti-fingerprinting group below is registered the same way.
            _container.RegisterType<DntSitesProvider>(LifetimeType.Transient);


            // Антифингерпринтинг

            _container.RegisterViewAndViewModelFactory<AfpSettingsPage, AfpSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<AfpExclusionsPage, AfpExclusionsViewModel>();
            _container.RegisterViewAndViewModelFactory<AfpSiteListPage, AfpSiteListViewModel>();
            _container.RegisterType<AfpSitesProvider>(LifetimeType.Transient);

            // Scan

            _container.RegisterType<ScanSettingsControllerFactory>(LifetimeType.Scoped);

            // Requests for IAdministratorProtectionAvailabilityProvider get
            // AdministratorProtectionAvailabilityProvider, registered Transient. It sits among the
            // scan entries, but it is a service rather than a page.
            _container.RegisterType<IAdministratorProtectionAvailabilityProvider, AdministratorProtectionAvailabilityProvider>(LifetimeType.Transient);

            // Seven scan kinds each get their own page and view model pair: full, critical area,
            // custom, context, vulnerability, removable and idle. Only
            // ScanSettingsControllerFactory, registered Scoped above them, is a non-page scan
            // type.
            _container.RegisterViewAndViewModelFactory<FullScanSettingsPage, FullScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<CriticalAreaScanSettingsPage, CriticalAreaScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<CustomScanSettingsPage, CustomScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<ContextScanSettingsPage, ContextScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<VulnerabilityScanSettingsPage, VulnerabilityScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<RemovableScanSettingsPage, RemovableScanSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<IdleScanSettingsPage, IdleScanSettingsViewModel>();
         
            // ScanSettingsViewModels registration
            _container.RegisterView<ScanScopePage>();
            // ScanScopePage is registered as a view on the line above and ScanScopeViewModel as a
            // plain type here, so the factory helper does not bind them as a pair. The Net Attack
            // Blocker exclusions, update source and secure input entries use the same split form.
            _container.RegisterType<ScanScopeViewModel>();
            
            // Antibanner
            _container.RegisterViewAndViewModelFactory<AntiBannerSettingsPage, AntiBannerSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<AntiBannerPartnerSitesPage, AntiBannerPartnerSitesViewModel>();
            _container.RegisterViewAndViewModelFactory<AntiBannerFilters, AntiBannerFiltersViewModel>();
            // ISubscriptionsProvider is mapped to SubscriptionsProvider without a LifetimeType
            // argument, so it gets whatever lifetime this RegisterType overload applies.
            _container.RegisterType<ISubscriptionsProvider, SubscriptionsProvider>();

            // SRC
            _container.RegisterViewAndViewModelFactory<RemoteControlDetectionSettingsPage, RemoteControlDetectionSettingsViewModel>();

            // Mail Antivirus
            _container.RegisterViewAndViewModelFactory<MailAvSettingsPage, MailAvSettingsViewModel>();

            // Firewall
            _container.RegisterViewAndViewModelFactory<FirewallSettingsPage, FirewallSettingsViewModel>();
            // The per-application firewall rules window is registered with the same pairing helper
            // as the pages. The application control entry that follows is the first to go through
            // the module's RegisterViewAndViewModelWithSafeModeStub helper instead of _container.
            _container.RegisterViewAndViewModelFactory<ApplicationFirewallRulesWindow, ApplicationFirewallRulesViewModel>();

            // Application control
            this.RegisterViewAndViewModelWithSafeModeStub<ApplicationControlSettingsPage, ApplicationControlSettingsViewModel>();

            // System Watcher
            _container.RegisterViewAndViewModelFactory<SystemWatcherSettingsPage, SystemWatcherSettingsViewModel>();

            // PUP

            _container.RegisterViewAndViewModelFactory<PupExclusionsListPage, PerformanceToolsApplicationsExclusionsListViewModel>();

            // NetAttackBlocker
            _container.RegisterViewAndViewModelFactory<NetAttackBlockerSettingsPage, NetAttackBlockerViewModel>();
            // Split registration again: the exclusions view here and
            // NetAttackBlockerExclusionsViewModel on the next line are registered separately.
            _container.RegisterView<NetAttackBlockerExclusionsPage>();
            _container.RegisterType<NetAttackBlockerExclusionsViewModel>();

            // Safemoney
            _container.RegisterViewAndViewModelFactory<SafeMoneySettingsPage, SafeMoneySettingsViewModel>();

            // Notification services are registered at this point by another method of this partial
            // class. The notification rules window and mail notification page a few lines below
            // are paired registrations in the same area.
            RegisterNotificationsServices();

            // ISettingsViewNavigator is mapped to SettingsViewNavigator with the Transient
            // lifetime.
            _container.RegisterType<ISettingsViewNavigator, SettingsViewNavigator>(LifetimeType.Transient);
            _container.RegisterViewAndViewModelFactory<NotificationRulesWindow, NotificationRulesViewModel>();
            _container.RegisterViewAndViewModelFactory<MailNotificationSettingsPage, MailNotificationSettingsViewModel>();

            // Interface settings
            _container.RegisterViewAndViewModelFactory<InterfaceSettingsPage, InterfaceSettingsViewModel>();

            // IReportsAndQuarantineCleaner is bound to KisReportsAndQuarantineCleaner, so code
            // written against the interface receives this class, registered Transient.
            _container.RegisterType<IReportsAndQuarantineCleaner, KisReportsAndQuarantineCleaner>(LifetimeType.Transient);

            // AdditionalSettings
            _container.RegisterViewAndViewModelFactory<AdditionalSettingsPage, AdditionalSettingsViewModel>();
			
			// ReportsAndQuarantineSettings page
            _container.RegisterViewAndViewModelFactory<ReportsAndQuarantineSettingsPage, ReportsAndQuarantineSettingsViewModel>();

            // AdditionalProtectionSettings page
            _container.RegisterViewAndViewModelFactory<AdditionalProtectionSettingsPage, AdditionalProtectionSettingsViewModel>();

            // FeedbackAgreementForKSN page
            _container.RegisterViewAndViewModelFactory<FeedbackAgreementKSN, FeedbackAgreementKSNViewModel>();

            // SettingsControlPage
            _container.RegisterViewAndViewModelFactory<SettingsControlPage, SettingsControlViewModel>();

            // Web Antivirus
            _container.RegisterViewAndViewModelFactory<WebAntivirusSettingsPage, WebAntivirusSettingsViewModel>();
            // The advanced web antivirus page is paired with its own advanced view model type,
            // separate from the main web antivirus settings view model.
            _container.RegisterViewAndViewModelFactory<WebAntivirusAdvancedSettingsPage, WebAntivirusAdvancedSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<WebAntivirusWebCategoriesPage, WebAntivirusAdvancedSettingsViewModel>();

            // ThreatExclusionsController is a Transient concrete registration placed just before
            // the threats and exclusions page group.
            _container.RegisterType<ThreatExclusionsController>(LifetimeType.Transient);

            // ThreatsAndExclusions page
            _container.RegisterViewAndViewModelFactory<ThreatsAndExclusionsSettingsPage, ThreatsAndExclusionsViewModel>();
            // Base-to-derived mapping: a request for ExclusionViewModel is answered with
            // KisExclusionViewModel. The ExclusionViewModelApp entry two lines down maps to
            // KisExclusionViewModelApp the same way.
            _container.RegisterType<ExclusionViewModel, KisExclusionViewModel>();
            // ExclusionStandAloneViewModel has no substitute class and is registered as itself.
            _container.RegisterType<ExclusionStandAloneViewModel>();
            _container.RegisterType<ExclusionViewModelApp, KisExclusionViewModelApp>();
            // Registers a delegate rather than the view model. When something asks for
            // Func<BrowseApplicationViewModel>, the InjectionFactory lambda runs with the
            // resolving container and returns what ResolveAsFunc gives. The consumer can then
            // obtain a BrowseApplicationViewModel when it invokes the delegate, instead of at
            // construction.
            _container.RegisterType<Func<BrowseApplicationViewModel>>(new InjectionFactory(container => container.ResolveAsFunc<BrowseApplicationViewModel>()));

            // FileAntivirusSettings page
            _container.RegisterViewAndViewModelFactory<FileAntivirusSettingsPage, FileAntivirusSettingsViewModel>();
            // File antivirus has its own scan scope page and view model, separate from the
            // ScanScopePage pair used by the scan settings.
            _container.RegisterViewAndViewModelFactory<FileAntivirusScanScopePage, FileAntivirusScanScopeViewModel>();

            // AMSI page
            _container.RegisterViewAndViewModelFactory<AmsiSettingsPage, AmsiSettingsViewModel>();

            // Secure Data Input
            _container.RegisterView<SecureInputCategoriesSettingsPage>();
            // The secure input categories view above is registered alone. The secure keyboard and
            // virtual keyboard exclusion view models are registered here as plain types, not
            // paired with it.
            _container.RegisterType<SecureKeyboardExclusionsViewModel>();
            _container.RegisterType<VirtualKeyboardExclusionsViewModel>();

            //BlockUrlDialog
            _container.RegisterViewAndViewModelFactory<BlockUrlDialog, BlockUrlDialogViewModel>();
            // UrlsListPage is registered with RegisterType rather than RegisterView. The allowed
            // URL, blocked URL and allowed domain view models that follow are plain types, none
            // bound to the page by the factory helper.
            _container.RegisterType<UrlsListPage>();
            _container.RegisterType<AllowedUrlsViewModel>();
            _container.RegisterType<BlockedUrlsViewModel>();
            _container.RegisterType<AllowedDomainsViewModel>();

            // Attachments Filter Actions
            _container.RegisterType<AttachmentsFilterActionsPage>();
            // The attachments filter actions page on the line above and this view model are two
            // separate plain type registrations.
            _container.RegisterType<AttachmentsFilterActionsViewModel>();

            // FeedbackConfirmationWindow
            _container.RegisterViewAndViewModelFactory<FeedbackConfirmation, FeedbackConfirmationViewModel>();

            // Network
            this.RegisterViewAndViewModelWithSafeModeStub<NetworkSettingsPage, KisNetworkSettingsViewModel>();
            // DnsOverHttps
            _container.RegisterViewAndViewModelFactory<DnsOverHttpsServersWindow, DnsOverHttpsServersViewModel>();
            // The network settings page above uses the safe mode stub helper. The windows from
            // here to the networks entry are paired registrations under the same network heading.
            _container.RegisterViewAndViewModelFactory<DomainExcludesWindow, DomainExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<CustomRootCaWindow, CustomRootCaExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<IncompatibleWebsitesListWindow, IncompatibleWebsitesViewModel>();
            // ProxySettingsViewModel is registered with no view. A proxy server settings request
            // holder interface is mapped further down under a second Network heading.
            _container.RegisterType<ProxySettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<SslExcludesWindow, SslExcludesViewModel>();
            _container.RegisterViewAndViewModelFactory<MonitoredPortsWindow, MonitoredPortsViewModel>();
            _container.RegisterViewAndViewModelFactory<MonitoredApplicationsWindow, MonitoredApplicationsViewModel>();
            _container.RegisterViewAndViewModelFactory<FirewallPacketRulesWindow, FirewallPacketRulesOverFacadeViewModel>();
            _container.RegisterViewAndViewModelFactory<FirewallNetworks, FirewallNetworksViewModel>();

            // Firewall
            _container.RegisterViewAndViewModelFactory<FirewallInsecureWiFiSettingsPage, FirewallInsecureWiFiSettingsViewModel>();

            // Update
            _container.RegisterViewAndViewModelFactory<KisUpdateSettingsPage, UpdateSettingsViewModel>();
            // Update source is another split registration: the view here, and
            // UpdateSourceViewModel as a plain type on the next line.
            _container.RegisterView<UpdateSourcePage>();
            _container.RegisterType<UpdateSourceViewModel>();

            // Resource Manager
            _container.RegisterViewAndViewModelFactory<ResourcesManagerWindow, ResourcesManagerViewModel>();

            // Security
            _container.RegisterViewAndViewModelFactory<FileAntivirusPauseSettings, FileAntivirusPauseSettingsViewModel>();

            // Password protection
            _container.RegisterViewAndViewModelFactory<PrincipalSettingsPage, PrincipalSettingsHolderViewModel>();

            // Webcam
            _container.RegisterViewAndViewModelFactory<WebcamSettingsPage, WebcamSettingsViewModel>();

            // Network
            _container.RegisterType<IProxyServerSettingsRequestHolder, ProxyServerSettingsRequestHolder>();

            // WebScan
            _container.RegisterType<SettingsVisibilityProvider>(LifetimeType.Scoped);

            // SettingsProviders
            _container.RegisterType<SettingsProviderBasedOnComponentStatusFactory>(LifetimeType.Transient);

            // The lines just above and this one register non-page services. The proxy request
            // holder passes no LifetimeType, SettingsVisibilityProvider is Scoped, and the
            // settings provider factory and FeatureCardInfoMapper are Transient.
            _container.RegisterType<FeatureCardInfoMapper>(LifetimeType.Transient);

            // Six search interfaces, from ISearchTree through ISearchableKeysReader, are each
            // mapped to one class with the Scoped lifetime. ISearchService, the last search entry,
            // passes no LifetimeType and takes the overload's default.
            _container.RegisterType<ISearchTree, SearchTree>(LifetimeType.Scoped);
            _container.RegisterType<ISearchTreeInitializer, SearchTreeInitializer>(LifetimeType.Scoped);
            _container.RegisterType<ISearchAvailabilityProvider, SearchAvailabilityProvider>(LifetimeType.Scoped);
            _container.RegisterType<ISearchScopeProvider, SearchScopeProvider>(LifetimeType.Scoped);
            _container.RegisterType<ISearchableKeysProvider, SearchableKeysProvider>(LifetimeType.Scoped);
            _container.RegisterType<ISearchableKeysReader, SearchableKeysReader>(LifetimeType.Scoped);
            _container.RegisterType<ISearchService, SearchService>();

            // Hard drive monitor types are registered by another method of this partial class as
            // the final step, after all settings and search registrations.
            InitializeHardDriveMonitorTypes();
        }
    }
}
