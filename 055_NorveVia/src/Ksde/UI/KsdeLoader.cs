/*
 * Starts the UI. Load stores the container, prepares the exception policy, then runs LoadImpl
 * under a filter that reports any startup exception to ExceptionPolicy before it propagates.
 * LoadImpl registers logging, modules, UI kit, localization, rebranding and navigation in the
 * shared container in a fixed order. It then starts preload optimization on a background task and
 * launches a WpfThread that builds and runs App with a Bootstrapper. The static _thread makes any
 * later LoadImpl call throw. The static container lets OnRuntimeInitialized, which App calls back,
 * publish the runtime-initialized event.
 */
namespace NorveVia.Ksde.UI {
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Bootstrapping;
    using Exceptions;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.CustomSkins;
    using NorveVia.UI.Core.IoC;
    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Core.PersistentStorage;
    using NorveVia.UI.Core.Shared;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.UiTheme;
    using NorveVia.UI.Framework.Eka.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Services;
    using NorveVia.UI.Framework.Threading;
    using NorveVia.UI.Framework.UiKit.Localization;
    using NorveVia.UI.Framework.UiKit.Services;
    using NorveVia.UI.Framework.UiKit.Statistics;
    using NorveVia.UI.Framework.UiKit.Theme;
    using Log;
    using Rebranding;
    using ExceptionPolicy = global::NorveVia.UI.Core.ExceptionPolicy;
    using Lifetime = global::NorveVia.UI.Framework.IoC.Lifetime.LifetimeType;
    using Security.Permissions;
    using Services;
    using Services.Performance;
    using Services.Statistics.UiStatistics;
    using Services.UiTheme;
    using Services.ViewNavigation;
    using Statistic;
    using Statistics;
    using ViewNavigation;

    /// <summary>
    /// Loads the UI once per process; both fields are static, so the state is shared by every
    /// instance.
    /// </summary>
    public sealed class KsdeLoader : IKsdeLoader {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.EntryPoint);

        /// <summary>
        /// Set only at the end of LoadImpl, after every registration succeeded; when it is
        /// non-null, further loads are refused.
        /// </summary>
        private static volatile WpfThread? _thread = null;

        /// <summary>
        /// Written on the loading thread and read on the WPF thread, so volatile keeps the write
        /// visible there.
        /// </summary>
        private static volatile IUnityContainer? _container = null;

        public void Load(string skinPath, string culture, GuiStartMode guiStartMode, IUnityContainer container, ILocalServices localServices, IRemoteServices remoteServices) {
            Guard.ArgumentIsNotNull(remoteServices);
            Guard.ArgumentIsNotNull(localServices);
            Guard.ArgumentIsNotNull(container);

            // Stored before LoadImpl runs, so OnRuntimeInitialized can reach the container later;
            // it stays set even if loading then fails.
            Container = container;

            // The policy must be ready before LoadImpl, because the filter below calls
            // ProcessExceptionOnStartApplication.
            ExceptionPolicy.InitExceptionSignaturesConfig(new ExceptionSignaturesConfig());
            ExceptionPolicy.InitHandlers();

            // The filter returns true, so the catch block runs and rethrows; the exception is
            // reported first and still reaches the caller.
            ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                () => LoadImpl(skinPath, culture, guiStartMode, container, remoteServices, localServices),
                exception => {
                    ExceptionPolicy.ProcessExceptionOnStartApplication(exception);
                    return true;
                });
        }

        /// <summary>
        /// NoInlining keeps LoadImpl as its own frame in stack traces of startup failures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadImpl(string skinPath, string culture, GuiStartMode guiStartMode,
            IUnityContainer container, IRemoteServices remoteServices, ILocalServices localServices) {
            Guard.ArgumentIsNotNullOrEmpty(skinPath, "skinPath must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(culture, "culture must not be null or empty");
            Guard.ArgumentIsNotNull(remoteServices);
            Guard.ArgumentIsNotNull(localServices);

            // A Load that failed partway leaves _thread null, so a later call is not refused here.
            if (_thread != null) {
                throw new InvalidOperationException("Already preloaded");
            }

            // Logging comes first so the following steps can trace.
            InitializeLogging(container, localServices.Tracer);
            // The modules of the assemblies Ksde references come before Ksde's own registrations, which win.
            NorveVia.Kis.UI.Bootstrapping.SetupCriticalInfrastructureStageBase.InitializeModules(container, typeof(KsdeLoader).Assembly);
            InitializeUiKitServices(container);
            InitializeLocalizationManager(container, culture, skinPath);
            InitializeRebrandingServices(container);
            InitializeNavigation(container);

            // Runs on a task that is not awaited, so its exceptions never reach the Load filter.
            Task.Factory.StartNew(() => PreloadOptimization.Start(guiStartMode));

            // Exceptions on this thread bypass Load's try, so the body goes through Start, which
            // applies the same filter there. The thread's format and OS cultures come from
            // LocalizationManager, read after localization setup.
            _thread = WpfThread.Create(() => Start(container, remoteServices, localServices),
                LocalizationManager.FormatCulture.CultureInfo, LocalizationManager.OsCulture.CultureInfo);

            // Returns right after launching the thread; Load does not wait for App.
            _thread.Start();
        }

        /// <summary>
        /// The parameters are registered before RebrandingService is resolved and initialized.
        /// </summary>
        private static void InitializeRebrandingServices(IUnityContainer container) {
            container.RegisterType<IRebrandingParameters, RebrandingParameters>();
            container.Resolve<RebrandingService>().Initialize();
        }

        /// <summary>
        /// Runs on the WPF thread with the same report-then-propagate filter as Load.
        /// </summary>
        private static void Start(IUnityContainer container, IRemoteServices remoteServices, ILocalServices localServices) {
            ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                () => StartImpl(container, remoteServices, localServices),
                exception => {
                    ExceptionPolicy.ProcessExceptionOnStartApplication(exception);
                    return true;
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StartImpl(IUnityContainer container, IRemoteServices remoteServices, ILocalServices localServices) {
            // App receives OnRuntimeInitialized as its callback.
            new App(new Bootstrapper(container, remoteServices, localServices), OnRuntimeInitialized).Run();
        }

        /// <summary>
        /// The Container getter throws if Load never stored a container.
        /// </summary>
        private static void OnRuntimeInitialized() {
            Container.Resolve<IProcessEventPublisher>().PublishRuntimeInitialized();
            Tracer.TraceInformation("Runtime initialized");
        }

        /// <summary>
        /// The tracer is installed according to the release-mode flag. Resolving the singleton here
        /// creates it right away with the supplied tracer overriding IEkaTracer; the returned
        /// instance is not kept.
        /// </summary>
        private static void InitializeLogging(IUnityContainer container, IEkaTracer tracer) {
            EkaTracerInstaller.InstallTracer(NativeConstants.IsReleaseMode, tracer);
            container.RegisterLocalEkaService<TraceControlEventsSubscription>();
            container.RegisterType<TracerSettingsMonitoringService>(Lifetime.Singleton);
            container.Resolve<TracerSettingsMonitoringService>(new DependencyOverride<IEkaTracer>(tracer));
        }

        /// <summary>
        /// The static LocalizationPropertiesManager values must all be set before Initialize reads
        /// them. For example, skinPath "skin" gives RootUri "skin\resources".
        /// </summary>
        private static void InitializeLocalizationManager(IUnityContainer container, string culture, string skinPath) {
            container.RegisterType<ISkinStorageController, SkinStorageController>();
            container.RegisterType<ICurrentUiThemeProvider, CurrentUiThemeManager>(Lifetime.Singleton);

            LocalizationPropertiesManager.UiTheme =
                container.Resolve<ICurrentUiThemeProvider>().GetUiThemeLocalizationFolderName();
            LocalizationPropertiesManager.CustomRootUri = container.Resolve<ISkinStorageController>().GetCustomSkinPath();
            LocalizationPropertiesManager.RootUri = LongPath.Combine(skinPath, "resources");
            LocalizationPropertiesManager.Culture = culture;

            container.Resolve<CoreLocalizationManagerInitializer>().Initialize();
            Tracer.TraceInformation("Localization manager initialized");
        }

        /// <summary>
        /// These registrations are made before BuildUiKitServices runs.
        /// </summary>
        private static void InitializeUiKitServices(IUnityContainer container) {
            container.RegisterType<IRegistryPathsProvider, RegistryPathsProvider>(Lifetime.Singleton);
            container.RegisterType<IStatisticsSender, UiKitStatisticsSender>();
            container.RegisterType<IThemeManagerDataStorage, CurrentUiThemeStorage>(Lifetime.Singleton);

            UnityContainerBuilder.BuildUiKitServices(container);
        }

        private static void InitializeNavigation(IUnityContainer container) {
            container.RegisterType<INavigationService, NavigationService>();
        }

        private static IUnityContainer Container
        {
            // Throws with "EntryPoint is not initialized." while _container is null.
            get => Guard.EnsureIsNotNull(_container, "EntryPoint is not initialized.");
            set => _container = value;
        }
    }
}
