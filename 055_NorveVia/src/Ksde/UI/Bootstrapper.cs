namespace NorveVia.Ksde.UI {
    using System.Windows;
    using Alerts;
    using Bootstrapping;
    using MainWindow.View;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Alerts;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.Ui;
    using NorveVia.Platform.NativeInterop.Eka.MemoryMonitor;
    using NorveVia.UI.Common.Prism;
    using NorveVia.UI.Core.Bootstrapping;
    using NorveVia.UI.Core.IoC;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using Services;
    using Services.ViewNavigation;

    /// <summary>
    /// Prism start of the UI on its WPF thread: the region services, the services the loading
    /// program handed in, and <see cref="MainWindowView"/> as the shell and main window (the view
    /// launcher finds the main window there).
    /// </summary>
    public sealed class Bootstrapper : PrismBootstrapperBase {
        private readonly IRemoteServices _remoteServices;
        private readonly ILocalServices _localServices;

        public Bootstrapper(IUnityContainer container, IRemoteServices remoteServices, ILocalServices localServices)
            : base(container) {
            _remoteServices = Guard.EnsureArgumentIsNotNull(remoteServices, nameof(remoteServices));
            _localServices = Guard.EnsureArgumentIsNotNull(localServices, nameof(localServices));
        }

        /// <summary>
        /// Runs after <see cref="PrismBootstrapperBase.Run(bool)"/>, once the shell exists: starts the
        /// services that work for the whole session.
        /// </summary>
        public void PostRunInitialization() {
            Container.Resolve<MemoryMonitorController>().Run();
            RegisterHostUiServices();
        }

        /// <summary>
        /// Hands the services the native side calls (alert requests, window navigation, window
        /// state queries) to the service registry of the loading program's container, as the
        /// other products' host-services steps do.
        /// </summary>
        private void RegisterHostUiServices() {
            var serviceRegistry = Container.Resolve<IServiceRegistry>();
            serviceRegistry.RegisterService<IAlertAskAction>(Container.Resolve<AlertAskActionQueue>());
            serviceRegistry.RegisterService<IWindowNavigator>(Container.Resolve<KsdeUiControl>());
            serviceRegistry.RegisterService<IUIViewState>(Container.Resolve<UiViewStateProvider>());
        }

        protected override void ConfigureContainer() {
            base.ConfigureContainer();
            Container.RegisterInstance<IRemoteServices>(_remoteServices);
            Container.RegisterInstance<ILocalServices>(_localServices);
            Container.RegisterLocalEkaService<IMemoryMonitor>();
            Container.RegisterInstance<CommonServiceLocator.IServiceLocator>(new RapidUnityContainerServiceLocator(Container));
        }

        protected override void ConfigureServiceLocator() {
            // Prism's region adapters and behaviors are resolved through the common locator.
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => Container.Resolve<CommonServiceLocator.IServiceLocator>());
            ServiceLocator.SetContainer(Container);
        }

        protected override DependencyObject CreateShell() => Container.Resolve<MainWindowView>();

        protected override void InitializeShell() {
            Application.Current.MainWindow = (Window)Shell;
        }
    }
}
