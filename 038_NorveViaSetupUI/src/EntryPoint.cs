using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Services.BackendEvents;
using NorveVia.Setup.UI.Services.IncompatibleSoftware;
using NorveVia.Setup.UI.Services.Localization;
using NorveVia.Setup.UI.Services.Log;
using NorveVia.Setup.UI.Services.Printing;
using NorveVia.Setup.UI.Settings;
using NorveVia.Setup.UI.Shell.MainWindow.ViewModel;
using NorveVia.Setup.UI.Shell.Navigation;
using NorveVia.Setup.UI.Shell.Pages.View;
using NorveVia.Setup.UI.Shell.Pages.View.Agreements;
using NorveVia.Setup.UI.Shell.Pages.View.Tfu;
using NorveVia.Setup.UI.Shell.Pages.ViewModel;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Error;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Error.RebootRequired;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Tfu;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.YandexBrowser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Setup.UI
{
    /// <summary>
    /// Bootstrapper of the setup wizard UI, started by the COM container (MainWindowContainer):
    /// Init wires the services over the installer backend, Start runs the WPF application on its own
    /// STA thread and returns once the main window has its handle.
    /// </summary>
    public sealed class EntryPoint
    {
        private readonly IUnityContainer _container = new UnityContainer();
        private BackendActionNotifier _notifier;
        private Thread _uiThread;

        public IntPtr Hwnd { get; private set; }

        /// <summary>
        /// No autotest facade is loaded by this entry point.
        /// </summary>
        public bool IsAutotestFacadeLoaded => false;

        public void Init(IBackendSupport host, bool isReleaseMode)
        {
            Guard.ArgumentIsNotNull(host, null, nameof(host));
            TracerInstaller.InstallTracer(isReleaseMode, new SetupTracerBackend(host));
            var localization = new LocalizationParametersFactory(host, new SetupOverriddenResourcesPathProvider());
            LocalizationManager.Initialize(localization.MakeParameters(host.GetLangName(), isReleaseMode));

            var facade = new BackendFacade(host);
            _notifier = new BackendActionNotifier(facade);

            _container.RegisterInstance<IUnityContainer>(_container);
            _container.RegisterInstance<IBackendSupport>(host);
            _container.RegisterInstance<IActionCallback>(facade);
            _container.RegisterInstance<ISettingsProvider>(facade);
            _container.RegisterInstance<IApplicationLifetime>(facade);
            _container.RegisterInstance<IWpfPageModelProvider>(facade);
            _container.RegisterInstance<ILocalizationInfoProvider>(facade);
            _container.RegisterInstance<ISignChecker>(facade);
            _container.RegisterInstance<IProductTypeProvider>(facade);
            _container.RegisterInstance<INotifyBackendModelChanged>(_notifier);
            _container.RegisterInstance<INotifyBackendConfirmationAction>(_notifier);
            _container.RegisterInstance<INotifyBackendMainWindowAction>(_notifier);
            _container.RegisterInstance<INotifyBackendModelChangedSubscription>(_notifier);
            _container.RegisterInstance<INotifyBackendConfirmationActionSubscription>(_notifier);
            _container.RegisterInstance<INotifyBackendMainWindowActionSubscription>(_notifier);
            _container.RegisterType<IDocumentPrinter, DocumentPrinter>(LifetimeType.Singleton);
            _container.RegisterType<IIncompatibleApplicationIsCheckedForRemoveStateHolder, IncompatibleApplicationIsCheckedForRemoveStateHolder>(LifetimeType.Singleton);
            _container.RegisterType<ISettingsController<EulaSettings>, SettingsController<EulaSettings>>(LifetimeType.Singleton);
            _container.RegisterType<ISettingsController<TfuOptionalWelcomeSettings>, SettingsController<TfuOptionalWelcomeSettings>>(LifetimeType.Singleton);
            _container.RegisterType<ISettingsController<InstallConfirmCancelSettings>, SettingsController<InstallConfirmCancelSettings>>(LifetimeType.Singleton);
            _container.RegisterType<ISettingsController<YandexBrowserSettings>, SettingsController<YandexBrowserSettings>>(LifetimeType.Singleton);
            _container.RegisterInstance<IRegionViewFactory>(new RegionViewFactory(_container));
            _container.RegisterInstance<IRegionBehaviorsRegistry>(new RegionBehaviorsRegistry());
            _container.RegisterType<NorveVia.UI.Framework.UiKit.Navigation.Regions>(LifetimeType.Singleton);
            _container.RegisterType<IViewNavigator, ViewNavigator>(LifetimeType.Singleton);
            RegisterViews();
        }

        /// <summary>
        /// Blocks until the main window exists; the UI thread then runs the application until it
        /// shuts down, which tells the backend that the window closed.
        /// </summary>
        public void Start()
        {
            Exception failure = null;
            using (var ready = new ManualResetEventSlim(false))
            {
                _uiThread = new Thread(() =>
                {
                    App app;
                    try
                    {
                        app = CreateApplication();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        return;
                    }
                    finally
                    {
                        ready.Set();
                    }

                    app.Run();
                    _container.Resolve<IApplicationLifetime>().OnMainWindowClosed();
                });
                _uiThread.SetApartmentState(ApartmentState.STA);
                _uiThread.IsBackground = true;
                _uiThread.Start();
                ready.Wait();
            }

            if (failure != null)
            {
                throw new InvalidOperationException("Setup UI failed to start", failure);
            }
        }

        public IViewNavigator GetViewNavigator() => _container.Resolve<IViewNavigator>();

        public INotifyBackendMainWindowAction GetMainWindowActionGuiNotifier() => _notifier;

        public INotifyBackendConfirmationAction GetConfirmationActionGuiNotifier() => _notifier;

        public INotifyBackendModelChanged GetModelChangedGuiNotifier() => _notifier;

        private App CreateApplication()
        {
            var app = new App { ShutdownMode = ShutdownMode.OnMainWindowClose };
            var regions = _container.Resolve<NorveVia.UI.Framework.UiKit.Navigation.Regions>();
            new NavigationInitializer(regions).Initialize();

            // The window is shown by NavigationInitializer on the first navigation.
            var mainWindow = new Shell.MainWindow.View.MainWindow
            {
                DataContext = _container.Resolve<MainWindowsViewModel>(),
                Visibility = Visibility.Hidden,
            };
            var mainRegionHost = new ContentControl();
            mainWindow.WindowHeader.Children.Add(mainRegionHost);
            app.MainWindow = mainWindow;
            regions.CreateRegion(RegionNames.MainRegion, mainRegionHost);

            var host = _container.Resolve<IBackendSupport>();
            var source = HwndSource.FromHwnd(new WindowInteropHelper(mainWindow).EnsureHandle());
            source.AddHook((IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) => host.WndProc(hwnd, msg, wParam, lParam, ref handled));
            Hwnd = source.Handle;

            _container.RegisterInstance(new MainWindowController(app, _notifier));
            return app;
        }

        private void RegisterViews()
        {
            _container.RegisterView<SearchingForNewVersionPage, SearchingForNewVersionPageViewModel>();
            _container.RegisterView<NewVersionExistsPage>();
            _container.RegisterView<WelcomePage>();
            _container.RegisterView<LicenseIncludedProductsPage>();
            _container.RegisterView<EulaAgreementPage, EulaAgreementPageViewModel>();
            _container.RegisterView<EulaNoticeAgreementPage, EulaNoticeAgreementPageViewModel>();
            _container.RegisterView<KsnAgreementPage, KsnAgreementPageViewModel>();
            _container.RegisterView<KsnMarketingAgreementPage, KsnMarketingAgreementPageViewModel>();
            _container.RegisterView<RdpPage, RdpPageViewModel>();
            _container.RegisterView<IncompatibleSoftwarePage, IncompatibleSoftwarePageViewModel>();
            _container.RegisterView<ReadyForInstallationPage>();
            _container.RegisterView<YandexBrowserCheckboxesStylePage>();
            _container.RegisterView<YandexBrowserButtonsStylePage, YandexBrowserButtonsStylePageViewModel>();
            _container.RegisterView<InstallationProgressPage>();
            _container.RegisterView<RestartPage>();
            _container.RegisterView<ErrorPage, ErrorPageViewModel>();
            _container.RegisterView<FoundInstalledProductPage, FoundInstalledProductPageViewModel>();
            _container.RegisterView<ReplaceProductPage, ReplaceProductPageViewModel>();
            _container.RegisterView<FailedOnActiveInfectionPage, FailedOnActiveInfectionPageViewModel>();
            _container.RegisterView<WaitLogsCollectingPage>();
            _container.RegisterView<InstallErrorSendLogsPage>();
            _container.RegisterView<RebootRequiredErrorPage, RebootRequiredErrorPageViewModel>();
            _container.RegisterView<TfuOptionalWelcomePage>();
            _container.RegisterView<TfuMandatoryWelcomePage>();
            _container.RegisterView<TfuSaveReserveCodePage>();
            _container.RegisterView<TfuOptionalKsdeWelcomePage>();
            _container.RegisterView<TfuInstallInBackgroundPage, TfuInstallInBackgroundPageViewModel>();
            _container.RegisterView<TfuReadyForInstall, TfuReadyForInstallPageViewModel>();
            _container.RegisterView<AtomBrowserButtonsStylePage, AtomBrowserButtonsStylePageViewModel>();
        }
    }
}
