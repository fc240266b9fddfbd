/*
 * Registers with the shared _container the services, views and view models for several feature
 * areas: in-product messaging, license sharing, Zalsalio, performance tools, protection,
 * application rules, migration, the updater, scans, parental control and help. Each private
 * Initialize method only adds registrations to _container, and the methods share no other state
 * except the static HelpProvider.HelpInfo set in InitializeHelp. Most registrations are lazy:
 * factory lambdas and method groups run only when their type is resolved. InitializeHelp is the
 * exception, because it resolves an object at once. Lifetimes are chosen per type, with Singleton
 * used where one shared instance is needed and Transient or PerResolve elsewhere.
 */
using System;

using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;

using NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationRulesEdit;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.BlockingApplication.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewModel.Shared.Service;
using NorveVia.Kis.UI.Ipm.WrongAlias.View;
using NorveVia.Kis.UI.Ipm.WrongAlias.ViewModel;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Kis.UI.Zalsalio.View;
using NorveVia.Kis.UI.Zalsalio.ViewModel;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.View;
using NorveVia.Kis.UI.ParentalControl.View.PasswordProtection;
using NorveVia.Kis.UI.ParentalControl.View.Reports;
using NorveVia.Kis.UI.ParentalControl.View.Reports.Internet;
using NorveVia.Kis.UI.ParentalControl.View.Settings;
using NorveVia.Kis.UI.ParentalControl.View.Settings.Applications;
using NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;
using NorveVia.Kis.UI.ParentalControl.View.Settings.WordsTracking;
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Computer;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Computer;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Internet;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.WordsTracking;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.PerformanceTools.View.Common;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.OldProgramsPage;
using NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer;
using NorveVia.Kis.UI.PerformanceTools.ViewModel;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.BigFiles;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Kis.UI.Protection.Service;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.Kis.UI.Protection.ViewModel;
using NorveVia.Kis.UI.Protection.ViewModel.PauseProtection;
using NorveVia.Kis.UI.Migration.View;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Migration.ViewModel.SaasTiersComparision;
using NorveVia.Kis.UI.Updater.View;
using NorveVia.Kis.UI.Updater.ViewModel;
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.SellScreen.Service;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Products;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Migration;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Ucp.View;
using NorveVia.Kis.UI.Ucp.ViewModel;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.Common.Help;
using NorveVia.Kis.UI.WeakSettings.SettingsScan.View;
using NorveVia.Kis.UI.WeakSettings.SettingsScan.ViewModel;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.IoC;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.UI.Protection.ViewModel.Accounts;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings.TimeRestriction;
using NorveVia.Kis.UI.ParentalControl.View.Warnings.TimeRestriction;
using NorveVia.Kis.UI.Services.PatchManagement;
using NorveVia.Kis.UI.PerformanceTools.Service;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.CleanerProperties;
using NorveVia.Kis.UI.SafeKids.Integration.View;
using NorveVia.Kis.UI.SafeKids.Integration.ViewModel;

namespace NorveVia.Kis.UI
{
    public partial class KisModule : PlatformModule
    {
        /// <summary>
        /// Maps the product kind into the enum type used by the messaging services, then registers
        /// the settings, threat and alias types those services depend on.
        /// </summary>
        private void InitializeIpm()
        {
            // The factory lambda runs when IpmProductType is resolved, not at registration, so
            // ProductType only has to be resolvable by then.
            _container.RegisterType<NorveVia.UI.Platform.Ipm.Services.IpmProductType>(new InjectionMember[]
            {
                new InjectionFactory(c =>
                {
                    // ProductType is read from the container inside the factory, so the mapping
                    // always follows the product type currently registered.
                    var productType = c.Resolve<ProductType>();
                    // Each of the seven listed values maps to the IpmProductType member of the
                    // same name; for example, ProductType.KisFree resolves to
                    // IpmProductType.KisFree. A new ProductType value needs its own case here.
                    switch (productType)
                    {
                        case ProductType.Kis:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.Kis;

                        case ProductType.KisFlashDrive:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisFlashDrive;

                        case ProductType.KisSsp:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisSsp;

                        case ProductType.KisMac:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisMac;

                        case ProductType.KisFree:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisFree;

                        case ProductType.KisMacFree:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisMacFree;

                        case ProductType.KisUpgrade:
                            return NorveVia.UI.Platform.Ipm.Services.IpmProductType.KisUpgrade;

                        default:
                            // Any value without a case throws UnexpectedValueException, so
                            // resolving IpmProductType fails rather than falling back to a default
                            // product kind.
                            throw new UnexpectedValueException(productType);
                    }
                })
            });
            _container.RegisterType<NorveVia.UI.Platform.Ipm.Services.IIpmSettings, IpmSettings>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Threats.IThreatExcludeRequest, ThreatExcludeRequest>();
            _container.RegisterType<NorveVia.UI.Platform.Services.Threats.IThreatUrlProvider, ThreatUrlProvider>();

            // The suppressor is registered by interface alone; no implementation type is given
            // here.
            _container.RegisterEkaService<IIpmNotificationsSuppressor>();

            // AliasExecuter is a singleton, so every consumer of IAliasExecuter shares one
            // instance.
            _container.RegisterType<NorveVia.UI.Common.Ipm.IAliasExecuter, AliasExecuter>(LifetimeType.Singleton);

            // The wrong-alias page is registered as a pair with its view model type.
            _container.RegisterViewAndViewModelFactory<WrongAliasPage, WrongAliasPageViewModel>();
        }

        /// <summary>
        /// Registers the license-token, QR-code and client-facade types, together with the
        /// license-sharing page.
        /// </summary>
        private void InitializeUcp()
        {
            _container
                .RegisterType<ILicenseTokenProviderController, LicenseTokenProviderController>();
            
            // The registration calls are chained on the value that RegisterType returns. Both
            // QR-code types are Transient, so each resolution gets a new controller and a new
            // factory.
            _container
                .RegisterType<IQrCodeRetrieverController, QrCodeRetrieverController>(LifetimeType.Transient)
                .RegisterType<IQrCodeFactory, QrCodeFactory>(LifetimeType.Transient)
                .RegisterType<UcpClientFacade>();

            // ShareLicensePage is paired with ShareLicensePageViewModel, the view model registered
            // for that page.
            _container.RegisterViewAndViewModelFactory<ShareLicensePage, ShareLicensePageViewModel>();
        }

        private void InitializeZalsalio()
        {
            // The integration service is Transient, so every resolution creates a new instance.
            _container.RegisterType<ZalsalioIntegrationService>(LifetimeType.Transient);
            // IZalsalioDataShare is available only through feature control with Zalsalio and ZalsalioPassKey.
            // Both ids must stay in step with the subscription on the next line.
            _container.RegisterFeatureControlledService<IZalsalioDataShare>(new[] { FeatureId.Zalsalio, FeatureId.ZalsalioPassKey });
            _container.RegisterFeatureControlledService<ZalsalioDataShareUpdateEventsSubscription>(new[] { FeatureId.Zalsalio, FeatureId.ZalsalioPassKey });
            
            // ZalsalioStatisticsProvider is a singleton, so all consumers read from one shared
            // instance.
            _container.RegisterType<ZalsalioStatisticsProvider>(LifetimeType.Singleton);

            // Both Zalsalio pages are registered here as view and view model pairs.
            _container.RegisterViewAndViewModelFactory<ZalsalioIntegrationPage, ZalsalioIntegrationPageViewModel>();
            _container.RegisterViewAndViewModelFactory<ZalsalioPassKeySetupPage, ZalsalioPassKeySetupPageViewModel>();
        }

        /// <summary>
        /// Registers the product, update and cleanup services for performance tools, then registers
        /// their pages, most of them paired with view models given singleton lifetime.
        /// </summary>
        private void InitializePerformanceTools()
        {
            // The instance is built by the static PupsProductService.CreateForPerformanceTools
            // method, not by a constructor, and the singleton lifetime shares the result.
            _container.RegisterType<PupsProductService>(LifetimeType.Singleton, new InjectionFactory(PupsProductService.CreateForPerformanceTools));
            // The ignored-product and update services below are singletons too, so every page sees
            // the same lists of ignored items and updates.
            _container.RegisterType<PupsIgnoredProductService>(LifetimeType.Singleton);
            _container.RegisterType<ThirdPartyIgnoredUpdateService>(LifetimeType.Singleton);
            _container.RegisterType<ThirdPartyUpdateService>(LifetimeType.Singleton);

            _container.RegisterType<BlockingApplication.Services.ThirdPartyUpdateBlockingApplicationService>(LifetimeType.Singleton);

            // These eight view models are singletons, so each one keeps its state across
            // navigations between pages.
            _container.RegisterType<OldProgramsPageViewModel>(LifetimeType.Singleton);
            _container.RegisterType<OldProgramsScanViewModel>(LifetimeType.Singleton);
            _container.RegisterType<BigFilesViewModel>(LifetimeType.Singleton);
            _container.RegisterType<DuplicateFilesViewModel>(LifetimeType.Singleton);
            _container.RegisterType<SpeedUpComputerViewModel>(LifetimeType.Singleton);
            _container.RegisterType<WindowsProblemsViewModel>(LifetimeType.Singleton);
            _container.RegisterType<UnwantedFilesViewModel>(LifetimeType.Singleton);
            _container.RegisterType<SpeedUpComputerLaunchPageViewModel>(LifetimeType.Singleton);

            // Three of the pages paired here use view models with no singleton registration in
            // this method: PerformanceViewModel, TaskProgressViewModelEx and
            // IgnoredFilesViewModel.
            _container.RegisterViewAndViewModelFactory<PerformancePage, PerformanceViewModel>();
            _container.RegisterViewAndViewModelFactory<SpeedUpComputerLaunchPage, SpeedUpComputerLaunchPageViewModel>();
            _container.RegisterViewAndViewModelFactory<SpeedUpComputerPage, SpeedUpComputerViewModel>();
            // ProgressPage is paired with TaskProgressViewModelEx, whose name does not follow the
            // page name.
            _container.RegisterViewAndViewModelFactory<ProgressPage, TaskProgressViewModelEx>();
            _container.RegisterViewAndViewModelFactory<OldProgramsPage, OldProgramsPageViewModel>();
            _container.RegisterViewAndViewModelFactory<BigFiles, BigFilesViewModel>(); 
            _container.RegisterViewAndViewModelFactory<IgnoredFiles, IgnoredFilesViewModel>();
            _container.RegisterViewAndViewModelFactory<DuplicateFiles, DuplicateFilesViewModel>();
            _container.RegisterViewAndViewModelFactory<FixWindowsProblemPreview, WindowsProblemsViewModel>();
            _container.RegisterViewAndViewModelFactory<FixUnwantedFilesPreview, UnwantedFilesViewModel>();

            // IRecycleBinRemover maps to RecycleBinRemover with no lifetime argument.
            _container.RegisterType<IRecycleBinRemover, RecycleBinRemover>();
        }


        /// <summary>
        /// Registers the pause-protection window, the protection status providers, the protection
        /// page and the factory for the application rules tab.
        /// </summary>
        private void InitializeProtection()
        {
            _container.RegisterViewAndViewModelFactory<PauseProtectionWindow, PauseProtectionViewModel>();

            // The launcher interface and its implementation are named in full with their
            // namespace.
            _container.RegisterType<NorveVia.Kis.UI.Services.ViewNavigation.IPauseProtectionViewLauncher, NorveVia.Kis.UI.Services.ViewNavigation.PauseProtectionViewLauncher>();

            // Both status providers are singletons, so every consumer reads one shared status. The
            // scan status bar provider is Transient, so each consumer gets a new instance.
            _container.RegisterType<ProtectionFeatureStatusProvider>(LifetimeType.Singleton);
            _container.RegisterType<ProtectionAggregatedStatusProvider>(LifetimeType.Singleton);
            _container.RegisterType<ScanStatusBarDataProvider>(LifetimeType.Transient);

            _container.RegisterType<NorveVia.Platform.UI.Protection.IProtectionViewLauncher, ProtectionViewLauncher>();
            // The parental control status bar view model is Transient, so each resolution gets a
            // new instance.
            _container.RegisterType<NorveVia.Platform.UI.Protection.ViewModel.IParentalControlStatusBarViewModel, ParentalControlStatusBarViewModel>(LifetimeType.Transient);
     
            _container.RegisterViewAndViewModelFactory<ProtectionPage, ProtectionPageViewModel>();
  	        
            // Kis supplies its own implementation of the platform's factory interface for
            // application rules tab view models.
            _container.RegisterType<NorveVia.Platform.UI.ApplicationControl.Factory.IApplicationRulesEditTabViewModelFactory, KisApplicationRulesEditTabViewModelFactory>();
        }

        /// <summary>
        /// Registers the application rules and restrictions views. Two of these controls are
        /// registered as bare views with no view model.
        /// </summary>
        private void InitializeProcessMonitor()
        {
            _container.RegisterView<ApplicationRulesEditControl>();
            _container.RegisterViewAndViewModelFactory<ApplicationRulesEditNetworkRuleDialog, ApplicationRulesEditNetworkRuleDialogViewModel>();
            // ApplicationRestrictionsWindow is paired with ApplicationManagerViewModel, whose name
            // does not follow the window name.
            _container.RegisterViewAndViewModelFactory<ApplicationRestrictionsWindow, ApplicationManagerViewModel>();
            _container.RegisterView<ApplicationRestrictionsControl>();
        }

        /// <summary>
        /// Registers the sell screen and tier comparison views, plus the statistics types that go
        /// with them.
        /// </summary>
        private void InitializeMigration()
        {
            _container.RegisterViewAndViewModelFactory<SellScreenView, SellScreenViewModel>();
            // The view is named with a partial namespace path, and its view model is
            // SaasTiersComparisionSelectorViewModel.
            _container.RegisterViewAndViewModelFactory<UI.Migration.View.SaasTiersComparisionView, SaasTiersComparisionSelectorViewModel>();

            // The statistics sink is Transient, so each resolution creates a new sink.
            _container.RegisterType<MigrateToKscStatisticsSink>(LifetimeType.Transient);
            _container.RegisterType<SellScreenStatisticsSenderFactory>();
        }

        /// <summary>
        /// Only the updater view and its view model are registered here.
        /// </summary>
        private void InitializeFeatures()
        {
            _container.RegisterViewAndViewModelFactory<Updater, UpdaterViewModel>();
        }

        /// <summary>
        /// Registers the update notification view model and the views for scan tasks, vulnerability
        /// scans and weak settings scans.
        /// </summary>
        private void InitializeScans()
        {
            _container.RegisterType<UpdateNotificationViewModel>();

            _container.RegisterViewAndViewModelFactory<ScanTaskManager, ScanTaskManagerViewModel>();
            // The vulnerability scan view uses the platform view model, named in full with its
            // namespace, instead of a Kis type.
            _container.RegisterViewAndViewModelFactory<VulnerabilityScan, NorveVia.Platform.UI.Scan.ViewModel.VulnerabilityScanViewModel>();
            _container.RegisterViewAndViewModelFactory<WeakSettingsScanView, WeakSettingsScanViewModel>();
        }

        /// <summary>
        /// Registers the time, password, account, settings, report and warning types for parental
        /// control.
        /// </summary>
        private void InitializeParentalControl()
        {
            // Both time-zone services are registered by interface alone, with no implementation
            // type given here.
            _container.RegisterEkaService<IParentalControlLocalTimeZoneManager>();
            _container.RegisterEkaService<IParentalControlLocalTimeZoneHistory>();
            // The time provider, the time-zone manager and ITimeProvider are singletons, so all
            // parental control consumers share one source of time.
            _container.RegisterType<ParentalControlTimeProvider>(LifetimeType.Singleton);
            _container.RegisterType<TimeZoneManager>(LifetimeType.Singleton);
            _container.RegisterType<NorveVia.Kis.UI.Services.Statistics.ITimeProvider, NorveVia.Kis.UI.Services.Statistics.SystemTimeProvider>(LifetimeType.Singleton);

            _container.RegisterViewAndViewModelFactory<PasswordPage, PasswordProtectionPageViewModel>();

            // The delegate defers the work: each call to it asks the container for a PasswordPage
            // through ResolveView. Consumers can therefore create pages on demand instead of
            // receiving one page at construction.
            _container.RegisterType<Func<PasswordPage>>(c => () => c.ResolveView<PasswordPage>());

            _container.RegisterViewAndViewModelFactory<Accounts, AccountsPageViewModel>();
            // UserProfilePage and AccountMainPage are both paired with AccountMainPageViewModel.
            _container.RegisterViewAndViewModelFactory<UserProfilePage, AccountMainPageViewModel>();
            _container.RegisterViewAndViewModelFactory<AccountMainPage, AccountMainPageViewModel>();

            // The settings navigation service is Transient, so each consumer gets its own
            // instance.
            _container.RegisterType<ParentalControl.Service.NavigationInParentalControlSettings>(LifetimeType.Transient);
            _container.RegisterViewAndViewModelFactory<SettingsPage, SettingsPageViewModel>();
            _container.RegisterViewAndViewModelFactory<ComputerUsagePage, ComputerUsageViewModel>();
            _container.RegisterViewAndViewModelFactory<ApplicationsUsagePage, ApplicationsUsageViewModel>();
            _container.RegisterViewAndViewModelFactory<ApplicationRestrictionsList, ApplicationsViewModel>();
            _container.RegisterViewAndViewModelFactory<InternetUsagePage, InternetUsagePageViewModel>();
            _container.RegisterViewAndViewModelFactory<WordsTrackingPage, WordsTrackingSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<WebsitesExclusionsPage, WebsitesExclusionsViewModel>();
            _container.RegisterViewAndViewModelFactory<AddWebsiteToExclusionsDialog, AddWebsiteToExclusionsViewModel>();
            _container.RegisterViewAndViewModelFactory<PasswordCreationPage, PasswordCreationPageViewModel>();

            // These two views are registered without a view model.
            _container.RegisterView<AddWebsiteToExclusionsView>();
            _container.RegisterView<WebsitesExclusionsEditPage>();

            _container.RegisterViewAndViewModelFactory<ApplicationsUsageReportPage, ApplicationsUsageReportViewModel>();
            _container.RegisterViewAndViewModelFactory<InternetUsageStatisticsPage, InternetUsageStatisticsPageViewModel>();
            _container.RegisterViewAndViewModelFactory<WordsTrackingReportPage, WordsTrackingReportPageViewModel>();
            _container.RegisterViewAndViewModelFactory<ComputerUsageReportPage, ComputerUsageReportViewModel>();

            _container.RegisterViewAndViewModelFactory<BlockedWebsitesAndDownloadsPage, BlockedWebsitesAndDownloadsViewModel>();
            _container.RegisterViewAndViewModelFactory<WebsitesCategoriesPage, WebsitesCategoriesPageViewModel>();
            _container.RegisterViewAndViewModelFactory<PersonalDataWindow, PersonalDataSettingsViewModel>();
            _container.RegisterViewAndViewModelFactory<EsrbCategoriesPage, EsrbCategoriesPageViewModel>();
            _container.RegisterViewAndViewModelFactory<PegiCategoriesPage, PegiCategoriesPageViewModel>();

            // This registration is named "NoTimeout", so it applies only when resolved by that
            // name. PerResolve lifetime gives one instance per resolution. InjectionConstructor
            // selects the constructor that takes a string and an IApplicationInfoProvider, and
            // both arguments are resolved from the container.
            _container.RegisterType<ApplicationUsageWarningViewModel>("NoTimeout", LifetimeType.PerResolve,
                new InjectionConstructor(new ResolvedParameter(typeof(string)),
                                         new ResolvedParameter(typeof(NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider))));
        }

        /// <summary>
        /// Unlike the other methods, this one resolves an object at once and stores it in static
        /// state.
        /// </summary>
        private void InitializeHelp()
        {
            _container.RegisterType<IHelpUrlProvider, NorveVia.Kis.UI.Common.Help.KisHelpUrlProvider>();
            // KisHelpInfo is resolved immediately, after the IHelpUrlProvider registration above,
            // so it can use that provider if it depends on it. The result goes into the static
            // HelpProvider.HelpInfo.
            HelpProvider.HelpInfo = _container.Resolve<KisHelpInfo>();
        }
    }
}
