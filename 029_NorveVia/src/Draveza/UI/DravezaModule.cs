/*
 * Registers the module's UI services in the shared _container. InitializeCommonServices binds
 * interfaces to implementations with singleton, per-scope or unspecified lifetimes. It uses
 * MapInterface to expose one registered concrete object under several interfaces, most widely
 * ViewNavigator, UiStateProvider and the view launchers. Some bindings depend on a predicate
 * passed to RegisterOptionalService, and two Lazy<T> factories put off resolving their services
 * until the proxy's delegate runs. InitializeProgressTaskBar adds the scan, update and, when
 * IsBackupAvailable allows it, backup info providers used by the progress task bar.
 */
using System;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.AntiBanner.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.Encryption;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.ProgressTaskBar;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.Kis.UI.WiFiAnalyzer.Services;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.Platform.UI.Services.Agreements;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Agreements;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.CollapseFactProvider;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.Kis.UI.Services.Product;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.Taskbar;
using NorveVia.Kis.UI.Services.TrayAndTaskbar;
using NorveVia.Kis.UI.Services.UiActionExecuters;
using NorveVia.Kis.UI.Services.Updater;
using NorveVia.Kis.UI.Services.User;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Support;
using NorveVia.UI.Platform.Views.Quarantine;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.Platform.UI.Shell.Services.Battery;
using NorveVia.Kis.UI.SafeBanking.Service.Interfaces;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;
using NorveVia.Kis.UI.PrivacyProtection.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.Service;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.PatchManagement.Services;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.Services;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.UI.Core.Cryptography;
using NorveVia.Kis.UI.AntiFingerprinting.Services;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Views.PathBrowsing.Services;

namespace NorveVia.Kis.UI;

public partial class KisModule : PlatformModule
{
    /// <summary>
    /// Only records registrations and resolves nothing itself. Resolution happens in the delegates
    /// passed to RegisterOptionalService and InjectionFactory, which run later. Within the method,
    /// each MapInterface call comes after the RegisterType of its concrete target, matching the
    /// rule in the comment further down.
    /// </summary>
    private void InitializeCommonServices()
    {
        // These four bindings pass no LifetimeType, so their lifetime is whatever RegisterType
        // uses by default; ProductEvents is the exception and is pinned to one shared instance.
        _container.RegisterType<IUserUrlReservationManagerWrapper, UserUrlReservationManager>();
        _container.RegisterType<IPartnerSignOnUisTokenProvider, PartnerSignOnUisTokenProvider>();

        _container.RegisterType<IAccountInfoRetriever, AccountInfoRetriever>();
        _container.RegisterType<ProductEvents>(LifetimeType.Singleton);

        // Must stay before the two MapInterface calls below, which point at this registration.
        _container.RegisterType<DravezaUiActionExecuter>(LifetimeType.Singleton);
        // MapInterface points an interface at an already registered concrete type. Because
        // DravezaUiActionExecuter is a singleton, IUIActionExecutor and IActionExecutorCallback
        // resolve to the same object, so callbacks reach the executor that started the action. If
        // the singleton registration above is dropped, the two interfaces may no longer share one
        // instance.
        _container.MapInterface<IUIActionExecutor, DravezaUiActionExecuter>();
        _container.MapInterface<IActionExecutorCallback, DravezaUiActionExecuter>();

        // The first delegate performs the registration and the second is its condition. Here the
        // condition is the constant () => true, unlike the IsBackupAvailable method group used for
        // the backup provider in InitializeProgressTaskBar.
        _container.RegisterOptionalService<IPasswordManager>(
            c => c.RegisterType<IPasswordManager, ProductPasswordManager>(),
            () => true);
        // Singleton, so every consumer of the password-protected-area controller shares one object
        // and one view of which areas are protected.
        _container.RegisterType<PasswordProtectedAreasController>(LifetimeType.Singleton);
        // ViewNavigator is registered once as a singleton, and the eleven MapInterface calls below
        // expose it under different navigator and launcher interfaces. Code that asks for
        // IViewNavigator, IIpmViewNavigator or IEncryptionViewLauncher therefore gets this same
        // object.
        _container.RegisterType<ViewNavigator>(LifetimeType.Singleton);
        _container.RegisterType<ViewWarmupLogic>(LifetimeType.Singleton);
        _container.RegisterType<INavigateToTargetService, NavigateToTargetService>(LifetimeType.Singleton);
        _container.RegisterType<IVirtualDesktops, NorveVia.UI.Platform.Services.ViewNavigation.VirtualDesktops>(LifetimeType.Singleton);
        _container.RegisterType<NavigationInSupportWindow>(LifetimeType.Singleton);
        _container.RegisterType<WindowLauncher>(LifetimeType.Singleton);
        // Each of these lines routes one feature-specific interface to the ViewNavigator singleton
        // registered above. Changing the lifetime on that registration would change what every one
        // of these interfaces shares.
        _container.MapInterface<IIpmViewNavigator, ViewNavigator>();
        _container.MapInterface<IBackupViewNavigator, ViewNavigator>();
        _container.MapInterface<IPrivacyCleanerLauncher, ViewNavigator>();
        _container.MapInterface<IEncryptionViewLauncher, ViewNavigator>();
        _container.MapInterface<IProxyCredentialsViewLauncher, ViewNavigator>();
        _container.MapInterface<IRebootConfirmationViewLauncher, ViewNavigator>();
        _container.MapInterface<IViewNavigator, ViewNavigator>();
        _container.MapInterface<ISupportViewLauncher, ViewNavigator>();
        _container.MapInterface<IPlatformViewNavigator, ViewNavigator>();
        _container.MapInterface<IDravezaViewNavigator, ViewNavigator>();
        // The browser warmup navigation contract also resolves to the shared ViewNavigator. This
        // lets the warmup service registered next reach the same navigator as the rest of the UI.
        _container.MapInterface<NorveVia.UI.Core.Browser.Services.Warmup.IBrowserWarmupNavigation, ViewNavigator>();
        _container.RegisterType<NorveVia.UI.Platform.Services.Controls.Browser.WebBrowserWarmupService>(LifetimeType.Singleton);

        // UiStateProvider is registered as a concrete singleton and then exposed as both
        // IUiStateProvider and IUiNotificationStateProvider. Both interfaces therefore read the
        // same state object.
        _container.RegisterType<UiStateProvider>(LifetimeType.Singleton);
        _container.MapInterface<IUiStateProvider, UiStateProvider>();
        _container.MapInterface<IUiNotificationStateProvider, UiStateProvider>();

        // The concrete launchers registered without an interface here are tied to their interfaces
        // by the MapInterface block that follows the registrations. Launchers registered with an
        // interface pair, such as IUpdaterViewLauncher, need no later mapping.
        _container.RegisterType<MainWindowViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<VirtualKeyboardViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<ParentalControlViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IpmViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<SilentUpdateViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<ReportsViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IUpdaterViewLauncher, DravezaUpdaterViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IScanViewLauncher, ScanViewLauncher>(LifetimeType.Singleton);
        // Quarantine launch requests resolve to ScanViewLauncher, the type registered just above
        // against IScanViewLauncher.
        _container.MapInterface<IQuarantineViewLauncher, ScanViewLauncher>();
        _container.RegisterType<IExplorerLauncher, ExplorerLauncher>();
        _container.RegisterType<ApplicationControlViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<LicensingViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<AgreementsViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<HomeDeviceProtectionViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<HardDriveHealthMonitorViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<ICompromisedEmailViewLauncher, CompromisedEmailViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<ICompromisedPhoneViewLauncher, CompromisedPhoneViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<ICompromisedBankCardViewLauncher, CompromisedBankCardViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service.DoNotTrackViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<NorveVia.Kis.UI.PrivacyProtection.Webcam.Service.WebcamViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<CryptojackingNotificationViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<PatchManagementViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<UI.SafeBanking.Service.SafeBankingViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<NetworkSettingsViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<EncryptionViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IBackupViewLauncher, BackupViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<PrivacyCleanerLauncher>(LifetimeType.Singleton);
        _container.RegisterType<SupportViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<BetaFeedbackViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<PupsViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IFileAntiVirusViewLauncher, FileAntiVirusViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IWebAntiVirusViewLauncher, WebAntiVirusViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<AntiBannerViewLauncher>(LifetimeType.Singleton);
        // PerScope lifetime gives one detection service per container scope, whereas the detection
        // view launcher on the next line is a single shared instance.
        _container.RegisterType<IRemoteControlDetectionService, RemoteControlDetectionService>(LifetimeType.PerScope);
        _container.RegisterType<IRemoteControlDetectionViewLauncher, RemoteControlDetectionViewLauncher>(LifetimeType.Singleton);
        // Registered by concrete type only, with a namespace-qualified name, and PerScope, so each
        // scope resolves its own retriever.
        _container.RegisterType<PremiumServices.ViewModel.IdentityInformationRetriever>(LifetimeType.PerScope);
        _container.RegisterType<OtherFeaturesViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IMailAntiVirusViewLauncher, MailAntiVirusViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<NorveVia.Kis.UI.Amsi.Services.IAmsiViewLauncher, NorveVia.Kis.UI.Amsi.Services.AmsiViewLauncher>(LifetimeType.Singleton);

        _container.RegisterType<ProductUiStatisticsSender>(LifetimeType.Singleton);

        _container.RegisterType<JumpListService>(LifetimeType.Singleton);
        _container.RegisterType<JumpListInitializer>(LifetimeType.Singleton);
        _container.RegisterType<ISettingsControlViewLauncher, SettingsControlViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IPrivacyProtectionViewLauncher, PrivacyProtectionViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<LicenseNotificationsViewLauncher>(LifetimeType.Singleton);
        _container.RegisterType<IWifiAnalyzerViewLauncher, WifiAnalyzerViewLauncher>(LifetimeType.Singleton);

        // These three use PerScope while most launchers above are singletons. A new object is
        // produced per scope, so any state they hold is not shared across scopes.
        _container.RegisterType<IProtectionScoreViewLauncher, ProtectionScoreViewLauncher>(LifetimeType.PerScope);
        _container.RegisterType<IBatteryChargeStatusProvider, BatteryChargeStatusProvider>(LifetimeType.PerScope);
        _container.RegisterType<AntiFingerprintingViewLauncher>(LifetimeType.PerScope);

        // Every target in this block was registered earlier in the method as a concrete singleton.
        // Each mapping therefore hands out that shared instance, and the registration must precede
        // the mapping.
        _container.MapInterface<IMainWindowViewLauncher, MainWindowViewLauncher>();
        _container.MapInterface<IVirtualKeyboardViewLauncher, VirtualKeyboardViewLauncher>();
        _container.MapInterface<IParentalControlViewLauncher, ParentalControlViewLauncher>();
        _container.MapInterface<IIpmViewLauncher, IpmViewLauncher>();
        _container.MapInterface<ISilentUpdateViewLauncher, SilentUpdateViewLauncher>();
        _container.MapInterface<IReportsViewLauncher, ReportsViewLauncher>();
        _container.MapInterface<IApplicationControlViewLauncher, ApplicationControlViewLauncher>();
        _container.MapInterface<ILicensingViewLauncher, LicensingViewLauncher>();
        _container.MapInterface<IAgreementsViewLauncher, AgreementsViewLauncher>();
        _container.MapInterface<IHomeDeviceProtectionViewLauncher, HomeDeviceProtectionViewLauncher>();
        _container.MapInterface<IHardDriveHealthMonitorViewLauncher, HardDriveHealthMonitorViewLauncher>();
        _container.MapInterface<IDoNotTrackViewLauncher, DoNotTrackViewLauncher>();
        _container.MapInterface<IWebcamViewLauncher, WebcamViewLauncher>();
        _container.MapInterface<ICryptojackingNotificationViewLauncher, CryptojackingNotificationViewLauncher>();
        _container.MapInterface<IPatchManagementViewLauncher, PatchManagementViewLauncher>();
        _container.MapInterface<ISafeBankingViewLauncher, UI.SafeBanking.Service.SafeBankingViewLauncher>();
        _container.MapInterface<INetworkSettingsViewLauncher, NetworkSettingsViewLauncher>();
        _container.MapInterface<IEncryptionViewNavigator, EncryptionViewLauncher>();
        _container.MapInterface<IPrivacyCleanerNavigator, PrivacyCleanerLauncher>();
        _container.MapInterface<ISupportViewNavigator, SupportViewLauncher>();
        _container.MapInterface<IBetaFeedbackViewLauncher, BetaFeedbackViewLauncher>();
        _container.MapInterface<IPupsViewLauncher, PupsViewLauncher>();
        _container.MapInterface<IAntiBannerViewLauncher, AntiBannerViewLauncher>();
        _container.MapInterface<IOtherFeaturesViewLauncher, OtherFeaturesViewLauncher>();
        // OtherFeaturesViewLauncher answers three interfaces: other-features launching,
        // path-browse dialogs and focused-mode activation. Removing the type means rebinding all
        // three.
        _container.MapInterface<IPathBrowseDialogLauncher, OtherFeaturesViewLauncher>();
        _container.MapInterface<ITurnOnFocusedModeViewLauncher, OtherFeaturesViewLauncher>();

        _container.MapInterface<ILicenseNotificationsViewLauncher, LicenseNotificationsViewLauncher>();
        // Registered without a lifetime, unlike ITurnOnFocusedModeViewLauncher, which maps to the
        // OtherFeaturesViewLauncher singleton just above.
        _container.RegisterType<ITurnOnFocusedModeService, TurnOnFocusedModeService>();

        // Lazy<IActiveLicenseStateProvider> is built by a factory that wraps a delegate in
        // UpdateCachedLazyProxy. The delegate captures the container c and calls c.Resolve only
        // when the proxy invokes it, so the license state provider is not resolved while
        // registering.
        _container.RegisterType<Lazy<IActiveLicenseStateProvider>>(new InjectionFactory(c =>
            new UpdateCachedLazyProxy<IActiveLicenseStateProvider>(() => c.Resolve<IActiveLicenseStateProvider>())));
        // Same deferred pattern as the license state factory above, but wrapped in CachedLazyProxy
        // instead of UpdateCachedLazyProxy; the resolve call again goes through the captured
        // container c.
        _container.RegisterType<Lazy<IUpdateAvailabilityProvider>>(new InjectionFactory(c =>
            new CachedLazyProxy<IUpdateAvailabilityProvider>(() => c.Resolve<IUpdateAvailabilityProvider>())));

        // PerScope, so each scope computes protection level with its own provider instance.
        _container.RegisterType<IProtectionLevelProvider, ProtectionLevelProvider>(LifetimeType.PerScope);

        _container.RegisterType<IProductVersionInfoProvider, ProductVersionInfoProvider>();

        _container.RegisterType<MemoryMonitoryController>(LifetimeType.Singleton);

        // The throttling banned-hosts service and the primary domain getter are both per scope and
        // registered by concrete type, so consumers request the class directly.
        _container.RegisterType<BannedHostsServiceWithThrottling>(LifetimeType.PerScope);

        _container.RegisterType<UI.Services.Network.PrimaryDomainGetterService>(LifetimeType.PerScope);

        // Any request for IThreadDriverVisibilityController receives
        // ThreadVisibilityControllerStub.
        _container.RegisterType<IThreadDriverVisibilityController, ThreadVisibilityControllerStub>();

        _container.RegisterType<IFileSystemPathItemProvider, FileSystemPathItemProvider>(LifetimeType.Singleton);

        // The IPM command provider factory is per scope, while ICollapseFactProvider two lines
        // below is a singleton shared by all scopes.
        _container.RegisterType<IKisIpmCommandProvidersFactory, KisIpmCommandProvidersFactory>(LifetimeType.PerScope);
        _container.RegisterType<WlanAccessLimitationStatusService>(LifetimeType.PerScope);
        _container.RegisterType<ICollapseFactProvider, CollapseFactProvider>(LifetimeType.Singleton);
        _container.RegisterType<DoNotTrackStateProvider>(LifetimeType.PerScope);
        // ISha256Provider is bound with no lifetime argument, so it follows RegisterType's
        // default.
        _container.RegisterType<ISha256Provider, Sha256Provider>();

        // All three Afp services are registered by concrete type with PerScope lifetime, so the
        // open-URL service, statistics provider and loader each get one instance per scope.
        _container.RegisterType<AfpOpenUrlService>(LifetimeType.PerScope);
        _container.RegisterType<AfpStatisticsProvider>(LifetimeType.PerScope);
        _container.RegisterType<AfpStatisticsLoader>(LifetimeType.PerScope);
    }

    /// <summary>
    /// Registers the info providers the progress task bar reads. The scan and update entries are
    /// unconditional, and the backup entry depends on IsBackupAvailable.
    /// </summary>
    private void InitializeProgressTaskBar()
    {
        // Scan info uses the module's own DravezaScanInfoProviderService per scope, while update
        // info is a single shared UpdateInfoProviderService.
        _container.RegisterType<IScanInfoProviderService, DravezaScanInfoProviderService>(LifetimeType.PerScope);
        _container.RegisterType<IUpdateInfoProviderService, UpdateInfoProviderService>(LifetimeType.Singleton);
        // IsBackupAvailable is passed as the condition delegate in place of the constant true used
        // for IPasswordManager. Whether IBackupInfoProviderService gets registered therefore
        // depends on that method's result.
        _container.RegisterOptionalService<IBackupInfoProviderService>(
                c => c.RegisterType<IBackupInfoProviderService, BackupInfoProviderService>(),
                IsBackupAvailable);
    }
}
