/*
 * Registers the services the main window depends on in the Unity container, as one stage of
 * initialization. Run fixes the order: first the view tracking services, then the notifications
 * launcher, the shared main-window services, the startup window services and finally the
 * dashboards, and each subclass supplies the last two. Several concrete classes are registered
 * once and then exposed under extra interfaces through MapInterface. The active view provider and
 * the renavigation service are both built by factories with the region name
 * "InnerMainWindowRegion", which has to match for them to address the same region.
 */
using NorveVia.Kis.UI.Bootstrapping;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Dashboard.Services.NotificationTiles;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.ProtectionScore;
using NorveVia.Kis.UI.Services.Trace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Notifications;
using NorveVia.Kis.UI.Settings.SettingsApplier;
using NorveVia.Kis.UI.ViewReplacement;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.Platform.NativeInterop.Eka.Tracer;
using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
using NorveVia.Platform.UI.Settings.Services.UnsavedSettings;
using NorveVia.Platform.UI.Shell.IoC;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.UI.Common;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Common.FileSystem.Services;
using NorveVia.UI.Common.Services.Files;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.Navigation;
using NorveVia.UI.Platform.Services.PersistenceStorage;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Support;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using IParamResolver = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IParamResolver;
using ISettingsControlFacade = NorveVia.UI.Platform.Services.Settings.ISettingsControlFacade;

namespace NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;

public abstract class MainWindowRegistrationStageBase : BaseInitializationStage
{

    /// <summary>
    /// Subclasses override the hooks rather than Run. This keeps the dashboard registrations after
    /// every shared registration.
    /// </summary>
    protected override void Run([NotNull] IUnityContainer container)
    {
        this.InitializeMainWindow(container);

        container.RegisterType<INotificationsInMainWindowLauncher, NotificationsInMainWindowLauncher>();

        this.RegisterMainWindowServices(container);
        this.RegisterStartupWindowServices(container);

        this.RegisterDashboards(container);
    }

    /// <summary>
    /// An override that skips the base call also loses the settings core and the side-by-side
    /// services registered near the end.
    /// </summary>
    protected virtual void RegisterMainWindowServices([NotNull] IUnityContainer container)
    {
        container.RegisterEkaService<IServiceSettingsEventsSubscription>();

        container.RegisterType<ProductUrlProvider>();
        // ProductUrlProvider is registered once and serves both the backup link and the support
        // URL interfaces.
        container.MapInterface<IBackupLinkProvider, ProductUrlProvider>();
        container.MapInterface<ISupportUrlProvider, ProductUrlProvider>();
        container.RegisterType<IViewReplacerFactory, ViewReplacerFactory>();

        container.RegisterType<WindowsWithModalChilds>();
        container.RegisterType<MainWindowNavigationController>();
        container.MapInterface<IMainWindowNavigationController, MainWindowNavigationController>();

        // Singleton, so every consumer shares one instance. ProtectionComponentInfoProvider,
        // SettingsBehaviorsProvider and MainWindowRenavigationService are registered the same way.
        container.RegisterType<ProductStatesProvider>(LifetimeType.Singleton);
        container.RegisterType<NavigationInMainWindow>();

        container.RegisterEkaOptionalService<MspInstallFinishedEventsSubscription>(() => false);

        container.RegisterEkaService<IParamResolver>();

        // layer
        container.RegisterEkaService<ICompatibleSettingsAdapter>();
        container.RegisterEkaService<CompatibleSettingsEventsSubscription>();
        // CompatibilityLayerSettingsManager backs both the layer settings manager interface and
        // the task settings manager interface.
        container.RegisterType<ICompatibilityLayerSettingsManager, CompatibilityLayerSettingsManager>();
        container.MapInterface<ICompatibilityTaskSettingsManager, CompatibilityLayerSettingsManager>();

        container.RegisterEkaService<INotificationsProviderFactory>();
        container.RegisterType<IProtectionScoreAvailabilityProvider, ProtectionScoreAvailabilityProvider>();

        // ShellEvents is reachable through its own type and through both event interfaces mapped
        // below.
        container.RegisterType<ShellEvents>();
        container.MapInterface<IProfileProductEvents, ShellEvents>();
        container.MapInterface<IShellEvents, ShellEvents>();

        container.RegisterType<IdleStateProvider>();

        container.RegisterLocalEkaService<TracerEventsSubscription>();
        container.RegisterType<IProductStateTracer, ProductStateTracer>();

        container.RegisterEkaService<IPerformanceMonitorServiceSettingsFacade>();
        container.RegisterEkaService<ITraceSettings>();
        container.RegisterType<ProtectionComponentInfoProvider>(LifetimeType.Singleton);
        container.RegisterType<IWebBrowserLauncher, StartingProcessWebBrowserLauncher>();
        container.RegisterType<INativeKeyboard, NativeKeyboard>();
        container.RegisterEkaService<IProductStateReader>();
        container.RegisterType<HdpControllerProxy>();
        container.RegisterEkaService<IHostFileController>();
        container.RegisterEkaService<IApplicationControlSessionFactory>();
        container.RegisterType<IDrivesInfoProvider, DrivesInfoProvider>();
        container.RegisterType<IFilesCopyingService, FilesCopyingService>();
        container.RegisterType<IFileSystemRightsChecker, FileSystemRightsChecker>();
        container.RegisterType<IFileSystemEntryService, FileSystemEntryService>();
        container.RegisterType<IFileSystemSecurityService, FileSystemSecurityService>();

        container.RegisterType<ILongPathDirectoryService, LongPathDirectoryService>();
        container.RegisterType<ILongPathFileService, LongPathFileService>();
        container.RegisterType<ILongPathDriveService, LongPathDriveService>();
        container.RegisterType<ILongPathService, LongPathService>();
        container.RegisterType<IPragueStructureConverter, PragueStructureConverter>();
        container.RegisterType<IPragueSerializer, PragueSerializer>();
        container.RegisterEkaService<IUpdateStatisticsAdapter>();

        // Called after the Eka adapters and before the feature-gated services, so every run of the
        // base method includes the settings core.
        this.InitializeSettingsCore(container);

        // The switch and its events subscription are tied to the same feature id, so they are
        // gated together.
        container.RegisterFeatureControlledService<ISideBySideProtectionSwitch>(FeatureId.SideBySideProtection);
        container.RegisterFeatureControlledService<SideBySideProtectionEventsSubscription>(
            FeatureId.SideBySideProtection);

        // Built by a factory because the constructor also needs the region name. IRegionManager is
        // resolved from the container when the factory runs.
        container.RegisterType<MainWindowRenavigationService>(
            LifetimeType.Singleton,
            new InjectionFactory(
                c => new MainWindowRenavigationService(c.Resolve<IRegionManager>(), "InnerMainWindowRegion")));
    }

    /// <summary>
    /// Run calls it first, so the view tracking services are registered before any other
    /// main-window service.
    /// </summary>
    protected void InitializeMainWindow(IUnityContainer container)
    {
        container.RegisterType<MainWindowHelpStateService>();
        container.RegisterType<VisibleWindows>();
        // The factory passes the region name directly. It must stay equal to the name used for
        // MainWindowRenavigationService.
        container.RegisterType<IActiveViewProvider, ActiveViewProvider>(new InjectionFactory(
            c => new ActiveViewProvider("InnerMainWindowRegion")));
        container.RegisterType<GuiSettingsPersistenceStorage>();
        container.RegisterType<VisibleViewsController>();
        container.MapInterface<IVisibleViewsController, VisibleViewsController>();
    }

    /// <summary>
    /// Run calls it last, after all shared registrations.
    /// </summary>
    protected abstract void RegisterDashboards(IUnityContainer container);

    /// <summary>
    /// Run calls it between the main-window services and the dashboards.
    /// </summary>
    protected abstract void RegisterStartupWindowServices(IUnityContainer container);

    private void InitializeSettingsCore([NotNull] IUnityContainer container)
    {
        container.RegisterType<ISettingsBehaviorsProvider, SettingsBehaviorsProvider>(LifetimeType.Singleton);
        container.RegisterEkaService<IAggregatedSettingsApplier>();
        // ISettingsApplier resolves to AggregatedSettingsApplier, which is registered alongside
        // the Eka-provided IAggregatedSettingsApplier.
        container.RegisterType<ISettingsApplier, AggregatedSettingsApplier>();
        container.RegisterType<ISettingsApplyHandler, SettingsApplyFailedEventRaiser>();
        // Fully qualified to select the ProductPlatform ISettingsController. In the same way, the
        // file's aliases fix IParamResolver and ISettingsControlFacade to specific namespaces.
        container.RegisterEkaService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISettingsController>();
        container.RegisterType<ISettingsControlFacade, SettingsControlFacade>();
    }
}
