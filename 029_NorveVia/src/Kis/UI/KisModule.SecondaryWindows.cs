/*
 * Registers with the module's container the windows, pages and dialogs that open outside the main
 * screens, plus the services they use, such as error reporting, quarantine state, the virtual
 * keyboard, application activity, certificate viewing and account licensing. Most entries pair a
 * view type with its view model type through RegisterViewAndViewModelFactory, and the supporting
 * services are added with an explicit Lifetime value. The three methods only add registrations and
 * resolve nothing here, except inside the application activity factory lambda, which runs later
 * when that window is requested. KisModule is partial, so whatever calls these methods and
 * InitializeCompromisedFeatures is in another part of the class.
 */
using NorveVia.Kis.Bl.Contracts.AccessControl.Web;
using NorveVia.Kis.Bl.Contracts.DataProvider.Information;
using NorveVia.Kis.Bl.Contracts.EventMonitoring;
using NorveVia.Kis.Bl.Contracts.EventMonitoring.MainNotifications;
using NorveVia.Kis.Bl.Contracts.Licensing;
using NorveVia.Kis.Bl.Contracts.Monitoring.Broker;
using NorveVia.Kis.Bl.Contracts.ProductData.UpdatesAndDbs;
using NorveVia.Kis.Compromise;
using NorveVia.Kis.Compromise.View.BottomWarning;
using NorveVia.Kis.Compromise.View.CompromiseTray;
using NorveVia.Kis.Compromise.View.ExternalPacket;
using NorveVia.Kis.Compromise.View.HeaderWarning;
using NorveVia.Kis.Compromise.View.Notifications.Applications;
using NorveVia.Kis.Compromise.View.Notifications.CompromiseCheck;
using NorveVia.Kis.Compromise.ViewModel;
using NorveVia.Kis.Compromise.ViewModel.BottomWarning;
using NorveVia.Kis.Compromise.ViewModel.CompromiseTray;
using NorveVia.Kis.Compromise.ViewModel.ExternalPacket;
using NorveVia.Kis.Compromise.ViewModel.HeaderWarning;
using NorveVia.Kis.Compromise.ViewModel.Notifications.Applications;
using NorveVia.Kis.Compromise.ViewModel.Notifications.CompromiseCheck;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.AboutWindow.ViewModel;
using NorveVia.Kis.UI.Agreements.ForRead.View;
using NorveVia.Kis.UI.Agreements.ForRead.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Services;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.View.Notifications.AppRegistry;
using NorveVia.Kis.UI.Services.AppRegistryNotification;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.Notifications.AppRegistry;
using NorveVia.Kis.UI.CheckHosts.View;
using NorveVia.Kis.UI.CheckHosts.ViewModel;
using NorveVia.Kis.UI.Common.Dialogs;
using NorveVia.Kis.UI.Compromise.Services.CompromiseTray;
using NorveVia.Kis.UI.Compromise.Services.HeaderWarning;
using NorveVia.Kis.UI.Help;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.View;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.ViewModel;
using NorveVia.Kis.UI.Ipm.IpmNews.View;
using NorveVia.Kis.UI.Ipm.IpmNews.ViewModel;
using NorveVia.Kis.UI.News.ViewModel;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;
using NorveVia.Kis.UI.Ipm.MidTerm.View;
using NorveVia.Kis.UI.Ipm.MidTerm.ViewModel;
using NorveVia.Kis.UI.Ipm.SilentUpdate.View;
using NorveVia.Kis.UI.Ipm.SilentUpdate.ViewModel;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.View;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.ViewModel;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;
using NorveVia.Kis.UI.Privacy;
using NorveVia.Kis.UI.Privacy.View;
using NorveVia.Kis.UI.Privacy.ViewModel;
using NorveVia.Kis.UI.RebootPage.View;
using NorveVia.Kis.UI.RebootPage.ViewModel;
using NorveVia.Kis.UI.Screenshield.Services;
using NorveVia.Kis.UI.Screenshield.View;
using NorveVia.Kis.UI.Screenshield.ViewModel;
using NorveVia.Kis.UI.Search.View;
using NorveVia.Kis.UI.Search.ViewModel;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.VirtualKeyboard.View;
using NorveVia.Kis.UI.VirtualKeyboard.View.Dialogs;
using NorveVia.Kis.UI.VirtualKeyboard.ViewModel;
using NorveVia.Kis.UI.VulnerabilityMonitor.View;
using NorveVia.Kis.UI.VulnerabilityMonitor.ViewModel;
using NorveVia.Kis.UI.WebcamProtection.View;
using NorveVia.Kis.UI.WebcamProtection.ViewModel;
using NorveVia.Kis.UI.Wizards.ResetSettings.View;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.ProductData.Common.Monitoring.Model;
using NorveVia.UI.Balloons.Notification;
using NorveVia.UI.Balloons.Notification.ViewModel;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.Messaging;
using NorveVia.UI.Framework.Messaging.Core;
using NorveVia.UI.Platform.Common;
using NorveVia.UI.Platform.Common.SafeMode;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Toasts.Notification;
using NorveVia.UI.Platform.Toasts.Notification.Core;
using NorveVia.UI.Platform.Toasts.Notification.Core.Separated;
using NorveVia.UI.Platform.Toasts.Notification.ViewModel;
using NorveVia.UI.Platform.Toasts.NotificationPresenter;
using NorveVia.UI.Platform.Views.Quarantine.Model;
using NorveVia.UI.Platform.Views.Quarantine.View;
using NorveVia.UI.Platform.Views.Quarantine.ViewModel;
using NorveVia.UI.Platform.Views.SendTroubles.View;
using NorveVia.UI.Platform.Views.SendTroubles.ViewModel;
using NorveVia.UI.Platform.Views.Support.ViewModel;
using NorveVia.Kis.UI.Wizards.Setup.ViewModel;
using NorveVia.Kis.UI.Wizards.Setup.View;
using NorveVia.Kis.UI.Licensing.View.Restrictions;
using NorveVia.Kis.UI.Licensing.Services.Restrictions;
using NorveVia.UI.Platform.Views.WindowShadow.Services;
using NorveVia.UI.Screenshield.Windows;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.View;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.ViewModel;
using NorveVia.Kis.UI.Movement;
using NorveVia.Kis.UI.Maintenance.RestoreTrial.View;
using NorveVia.Kis.UI.Maintenance.RestoreTrial.ViewModel;
using NorveVia.Kis.UI.Licensing.Services.Headways;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.NetworkMonitor.View;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Licensing.Services.PremiumServices;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam;
using NorveVia.Kis.UI.Feedback.SurveyNotification.View;
using NorveVia.Kis.UI.Ipm.Marketplace.View;
using NorveVia.UI.Framework.PresentationProvider.Services;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Platform.Views.PasswordProtection.Control.ViewModel;

using NorveVia.UI.Platform.Views.PasswordProtection.Control.ModalComponent.Services;
using NorveVia.Kis.UI.NetworkMonitor.Search.View;
using NorveVia.UI.Balloons;
using NorveVia.UI.Platform.Balloons;
using NorveVia.Kis.UI.PrivacyProtection.View;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.Bl.Contracts.DataEncryption;
using NorveVia.UI.Platform.Views.Proxy.View;
using NorveVia.UI.Platform.Views.Proxy.ViewModel;
using NorveVia.UI.Screenshield.Services.DisTipSyncronization;
using NorveVia.Kis.Bl.Contracts.VulnerabilityMonitor;
using NorveVia.Kis.UI.GamingMode.View;
using NorveVia.Kis.UI.GamingMode.ViewModel;
using NorveVia.Kis.UI.WebcamProtection.View.AppPage;
using NorveVia.Kis.UI.Settings.View.Protection.Webcam;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam.AppPage;
using NorveVia.Kis.UI.Certificates.Services;
using NorveVia.Kis.UI.Kts.View;
using NorveVia.Kis.UI.Kts.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Settings.Model;
using NorveVia.Kis.UI.ChildProtection.View;
using NorveVia.Kis.UI.ChildProtection.ViewModel;
using NorveVia.Kis.UI.WebcamProtection.View.SpecialAppPage;
using NorveVia.Kis.UI.Movement.Routing;
using NorveVia.Kis.UI.Movement.Routing.Walker;
using NorveVia.Kis.UI.PremiumServices.View;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.SmartHome.View;
using NorveVia.Kis.UI.SmartHome.ViewModel;
using NorveVia.Kis.UI.NetworkMonitor;
using NorveVia.Kis.UI.PrivacyProtection.Reports;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel.Widget;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Controls.CollectionFilter.Filters.Matchers;
using NorveVia.Kis.UI.TotalScan.View;
using NorveVia.Kis.UI.TotalScan.ViewModel;
using NorveVia.Kis.UI.VulnerabilityMonitor.Reports;
using Prism.Regions;
using Lifetime = NorveVia.UI.Framework.IoC.Lifetime.LifetimeType;
namespace NorveVia.Kis.UI
{
    /// <summary>
    /// A module of the UI layer.
    /// </summary>
    public partial class KisModule : PlatformModule
    {
        /// <summary>
        /// Fills the container with secondary windows and pages in feature groups: about and IPM
        /// pages, marketplace, search, news, error reporting, reboot, hosts check, quarantine,
        /// reset settings, virtual keyboard, vulnerabilities, application and network control,
        /// privacy and webcam pages, and several notification views. It returns nothing. Its only
        /// effect is the registrations themselves, apart from the call to
        /// InitializeCompromisedFeatures in the middle of the sequence.
        /// </summary>
        private void InitializeSecondaryWindows()
        {
            // Each generic call names a view type first and its view model type second. Swapping
            // the arguments, or pairing a view with the wrong model, changes what the factory
            // produces for that view.
            _container.RegisterViewAndViewModelFactory<AboutWindowView, AboutWindowViewModel>();
            _container.RegisterViewAndViewModelFactory<UninstallSurveyView, UninstallSurveyViewModel>();
            _container.RegisterViewAndViewModelFactory<IpmEndOfLicensePage, IpmEndOfLicensePageViewModel>();

            // The three marketplace entries register the main page, the offer details page and the
            // bundle-not-found page as separate view and view model pairs.
            _container.RegisterViewAndViewModelFactory<MarketplacePage, MarketplacePageViewModel>();
            _container.RegisterViewAndViewModelFactory<MarketplaceProductOfferDetailsPage, MarketplaceProductOfferDetailsViewModel>();
            _container.RegisterViewAndViewModelFactory<MarketplaceBundleNotFoundPage, MarketplaceBundleNotFoundViewModel>();

            _container.RegisterViewAndViewModelFactory<SearchPage, SearchViewModel>();

            _container.RegisterViewAndViewModelFactory<NewsListPage, NewsListPageViewModel>();
            _container.RegisterViewAndViewModelFactory<NewsArticlePage, NewsArticlePageViewModel>();

            _container.RegisterViewAndViewModelFactory<MidTermUpgradeWindow, MidTermUpgradeWindowViewModel>();

            // ErrorReportingService is registered with Lifetime.Container, while
            // BetaFeedbackReportingService just below is registered with Lifetime.Transient. The
            // two services therefore get different lifetimes, and a change to either value alters
            // how instances are handed out to their consumers.
            _container.RegisterType<ErrorReportingService>(Lifetime.Container);

            _container.RegisterType<BetaFeedbackReportingService>(Lifetime.Transient);

            _container.RegisterViewAndViewModelFactory<SendTroublesView, SendTroublesViewModel>();

            // The privacy policy view for the send-troubles flow reuses PrivacyPolicyViewModel
            // from the support views namespace rather than having a model of its own.
            _container.RegisterViewAndViewModelFactory<SendTroublesPrivacyPolicyView, PrivacyPolicyViewModel>();

            _container.RegisterViewAndViewModelFactory<RebootPageWindow, RebootPageViewModel>();
            // The reboot confirmation dialog is paired with object as its view model type, so it
            // has no dedicated view model class.
            _container.RegisterViewAndViewModelFactory<RebootConfirmationDialog, object>();

            _container.RegisterViewAndViewModelFactory<SilentUpdateCleanupWarning, SilentInstallCleanupWarningViewModel>();

            _container.RegisterViewAndViewModelFactory<CheckHostsWindow, CheckHostsViewModel>();

            _container.RegisterViewAndViewModelFactory<QuarantineView, QuarantineViewModel>();
            // QuarantineTaskState is registered as a standalone type with Lifetime.Container, next
            // to the quarantine view and view model pair.
            _container.RegisterType<QuarantineTaskState>(Lifetime.Container);

            _container.RegisterViewAndViewModelFactory<ResetSettingsWizard, ResetSettingsWizardViewModel>();

            // The type name has to be qualified as VirtualKeyboard.View.VirtualKeyboard. Inside
            // namespace NorveVia.Kis.UI, a bare VirtualKeyboard resolves to the
            // NorveVia.Kis.UI.VirtualKeyboard namespace before any imported type. Unlike most
            // entries, the keyboard view and its view model are registered as two plain types
            // rather than through the paired factory call, and its state provider gets
            // Lifetime.Container.
            _container.RegisterType<VirtualKeyboard.View.VirtualKeyboard>();
            _container.RegisterType<VirtualKeyboardViewModel>();
            _container.RegisterType<VirtualKeyboardStateProvider>(Lifetime.Container);

            _container.RegisterViewAndViewModelFactory<VirtualKeyboardErrorDialog, VirtualKeyboardErrorViewModel>();

            _container.RegisterViewAndViewModelFactory<ApplicationVulnerabilitiesPage, ApplicationVulnerabilitiesViewModel>();

			// Application & Network control
            _container.RegisterType<NavigationInApplicationActivityWindow>(Lifetime.Container);
			
			// This window is the one entry built by an explicit factory lambda, which passes the
			// region manager, the password-protected areas controller and the
			// NavigationInApplicationActivityWindow registered just above into the view
			// constructor. The lambda resolves these only when it runs, so all three types must be
			// registered by then. If a constructor parameter is added or reordered, this lambda
			// must be updated to match.
			RegisterWindowAndViewModelWithSafeModeStub<ApplicationActivityView, ApplicationActivityViewModel>(
                () => new ApplicationActivityView(
                    _container.Resolve<IRegionManager>(),
                    _container.Resolve<PasswordProtectedAreasController>(),
                    _container.Resolve<NavigationInApplicationActivityWindow>()));

            // ApplicationActivityControl is registered with RegisterView alone, with no view model
            // type. NetworkMonitorCommandProvider uses Lifetime.Transient, unlike the Container
            // lifetime of the navigation helper above.
            _container.RegisterView<ApplicationActivityControl>();
            _container.RegisterType<NetworkMonitorCommandProvider>(Lifetime.Transient);
            _container.RegisterViewAndViewModelFactory<ApplicationListView, ApplicationListViewModel>();
			_container.RegisterViewAndViewModelFactory<ProcessTreeView, ProcessTreeViewModel>();
						
            _container.RegisterViewAndViewModelFactory<PrivacyProtectionPage, PrivacyProtectionViewModel>();

            // Delegates a block of registrations to InitializeCompromisedFeatures. The privacy
            // protection page registration before it and the webcam pages after it keep this call
            // inside the secondary-window sequence.
            InitializeCompromisedFeatures();
            
            // The webcam and microphone pages come in matching pairs, a banned-applications page
            // and a do-not-notify page for each device. Adding one of these pages usually means
            // adding its counterpart for the other device.
            _container.RegisterViewAndViewModelFactory<WebcamBannedApplicationsPage, WebcamBannedApplicationCollectionViewModel>();
            _container.RegisterViewAndViewModelFactory<WebcamDoNotNotifyAboutConnectingPage, WebcamDoNotNotifyAboutConnectingViewModel>();
            _container.RegisterViewAndViewModelFactory<MicrophoneBannedApplicationsPage, MicrophoneBannedApplicationCollectionViewModel>();
            _container.RegisterViewAndViewModelFactory<MicrophoneDoNotNotifyAboutConnectingPage, MicrophoneDoNotNotifyAboutConnectingViewModel>();
            
            _container.RegisterViewAndViewModelFactory<ProxyAuthorizationView, ProxyAuthorizationViewModel>();

            _container.RegisterViewAndViewModelFactory<GamingModeNotificationView, GamingModeNotificationViewModel>();

            _container.RegisterViewAndViewModelFactory<HypervisorUnavailableNotificationView, HypervisorUnavailableNotificationViewModel>();

            _container.RegisterViewAndViewModelFactory<BetaEolView, BetaEolViewModel>();

            // CertificateViewLauncher is first registered as a concrete type with
            // Lifetime.Container. The next line then ties the platform interface
            // ICertificateViewLauncher to it with MapInterface, so code that asks for the
            // interface is directed to this class.
            _container.RegisterType<CertificateViewLauncher>(Lifetime.Container);
            // The interface is written with its full namespace because no using directive imports
            // NorveVia.Platform.NativeInterop.Eka.ProductPlatform.
            _container.MapInterface<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher, CertificateViewLauncher>();

            // The last three registrations add the premium services view, the smart home page and
            // the total scan page, each as a view and view model pair like the entries above.
            _container.RegisterViewAndViewModelFactory<PremiumServicesView, PremiumServicesViewModel>();

            _container.RegisterViewAndViewModelFactory<SmartHomePage, SmartHomeViewModel>();
            _container.RegisterViewAndViewModelFactory<TotalScanPage, TotalScanPageViewModel>();
        }

        /// <summary>
        /// Registers the single read-only agreement page with its view model. No services are
        /// involved.
        /// </summary>
        private void InitializeAgreements()
        {
            _container.RegisterViewAndViewModelFactory<AgreementForReadPage, AgreementForReadViewModel>();
        }

        /// <summary>
        /// Registers the account and licensing pages: license details, account, connected devices
        /// and the detailed license information window. It also adds three supporting services,
        /// each with Lifetime.Container.
        /// </summary>
        private void InitializeAccount()
        {
            _container.RegisterViewAndViewModelFactory<LicenseDetailsPage, LicenseDetailsViewModel>();
            _container.RegisterViewAndViewModelFactory<AccountPage, AccountPageViewModel>();
            _container.RegisterViewAndViewModelFactory<ConnectedDevicesPage, ConnectedDevicesViewModel>();
            _container.RegisterViewAndViewModelFactory<DetailedLicenseInformationWindow, DetailedLicenseInformationViewModel>();

            // The license status localization provider, the license state monitor and the
            // connected devices service all share the same Container lifetime. Changing any of
            // them to Transient changes how that service's instances are handed out to the pages
            // registered above.
            _container.RegisterType<LicenseStatusLocInfoProvider>(Lifetime.Container);
            _container.RegisterType<LicenseStateMonitor>(Lifetime.Container);
            _container.RegisterType<ConnectedDevicesService>(Lifetime.Container);
        }
    }
}
