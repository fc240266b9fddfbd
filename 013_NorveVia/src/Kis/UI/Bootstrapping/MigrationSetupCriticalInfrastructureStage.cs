/*
 * Provides a cut-down startup stage for migration mode. Run replaces the inherited sequence and
 * calls the modules, exception policy, logger and localization steps itself, with a theme override
 * placed between logging and localization. After that it registers customization, the process
 * starter and stub services. Run does not call RegisterInternal. Each stub registered here does
 * nothing, returns true or ScreenState.Desktop, or throws NotSupportedException. Code running
 * during migration therefore gets success results without reaching the real product.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Kis.UI.Shell.UiThemeManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class MigrationSetupCriticalInfrastructureStage : KisSetupCriticalInfrastructureStage
    {
        protected override void Run(IUnityContainer container)
        {
            var loaderParameters = container.Resolve<ShellStartupParameters>();

            // The order matters: the exception policy and logger come before everything else. The
            // theme override must be registered before localization properties are resolved.
            InitializeModules(container);
            InitializeExceptionPolicy(loaderParameters);
            InitializeLogger(loaderParameters, container);
            RegisterOverrides(container);
            InitializeLocalizationProperties(loaderParameters, container);
            InitializeLocalizationManager(loaderParameters, container);

            // Stubs are registered after the customization and process starter services.
            RegisterCustomizationService(container);
            RegisterProcessStarterService(container);
            RegisterStubs(container);

            // The failure handler from the startup parameters becomes the custom diagnostics
            // collector for exceptions.
            ExceptionsDiagnostics.RegisterCustomDiagnosticsCollector(loaderParameters.FailureHandler);
            IdnAndIri.SupportIdnAndIri();
        }

        private void RegisterOverrides(IUnityContainer container)
        {
            // OverrideType replaces any existing ICurrentUiThemeProvider mapping with the
            // migration-time theme manager.
            container.OverrideType<ICurrentUiThemeProvider, CurrentUiThemeManagerDuringMigration>(LifetimeType.Transient);
        }

        /// <summary>
        /// Stubs for the product, tray, screen state and UI statistics interfaces. Most are
        /// ContainerControlled, so one instance is shared per container. The session ID and
        /// close-window stubs are Transient.
        /// </summary>
        private void RegisterStubs(IUnityContainer container)
        {
            container.RegisterType<IProcessEventPublisher, ProcessEventPublisherStub>(LifetimeType.ContainerControlled);
            container.RegisterType<IProductController, ProductControllerStub>(LifetimeType.ContainerControlled);
            container.RegisterType<ITrayIcon, TrayIconStub>(LifetimeType.ContainerControlled);
            container.RegisterType<IProductIconControl, ProductIconControlStub>(LifetimeType.ContainerControlled);
            container.RegisterType<IScreenStateDetector, ScreenStateDetectorStub>(LifetimeType.ContainerControlled);
            container.RegisterType<IUiEventController, UiEventControllerStub>(LifetimeType.ContainerControlled);
            container.RegisterType<ISessionIdLogic, NorveVia.Platform.UI.Shell.Services.Stubs.SessionIdLogicStub>(LifetimeType.Transient);
            container.RegisterType<IIUiEventCloseWindowService, UiEventCloseWindowServiceStub>(LifetimeType.Transient);
        }

        /// <summary>
        /// Every publish call reports success without sending anything.
        /// </summary>
        private sealed class ProcessEventPublisherStub : IProcessEventPublisher
        {
            public void Dispose()
            {
            }

            public bool PublishDecidersInitialized()
            {
                return true;
            }

            public bool PublishMainWindowShown()
            {
                return true;
            }

            public bool PublishRuntimeInitialized()
            {
                return true;
            }

            public bool PublishSafeBrowserLaunchFailed()
            {
                return true;
            }

            /// <summary>
            /// QueryInterface throws, so a caller that asks a stub for an extra interface fails at
            /// once instead of getting null.
            /// </summary>
            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Every product command, including exit and restart, returns true without acting.
        /// </summary>
        private sealed class ProductControllerStub : IProductController
        {
            public void Dispose()
            {
            }

            public bool ExitApplication()
            {
                return true;
            }

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }

            public bool RestartGui(IList<string> arguments)
            {
                return true;
            }

            public bool SilentlyRestartGui()
            {
                return true;
            }

            public bool ExitClient()
            {
                return true;
            }

            public bool ConnectRemoteHost(bool useLastConnectionCreds, bool isServiceStopped)
            {
                return true;
            }

            public bool RestartGuiAsAdmin()
            {
                return true;
            }

            public bool ProcessRemotingFailure()
            {
                return true;
            }
        }

        private sealed class TrayIconStub : ITrayIcon
        {
            public bool ShowNewsIcon { get; set; }
            public bool SetNewsIconAnimation { get; set; }

            public void RecreateProductIcon()
            {
            }
        }

        private sealed class ProductIconControlStub : IProductIconControl
        {
            public void Dispose()
            {
            }

            /// <summary>
            /// The ref arguments are left as passed in, while the call still reports success.
            /// </summary>
            public bool GetLegacyIconState(ref bool isActivated) => true;

            public bool GetProductIcon(ref ProductIcon productIcon) => true;

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }

            public bool SetLegacyIconState(bool isActivated) => true;

            public bool SetProductIcon(ProductIcon productIcon) => true;
        }

        private sealed class ScreenStateDetectorStub : IScreenStateDetector
        {
            /// <summary>
            /// Callers must not ask for a full-screen window handle, because this throws.
            /// </summary>
            public IntPtr GetFullScreenWindowHwnd()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Always reports the normal desktop state.
            /// </summary>
            public ScreenState GetScreenState() => ScreenState.Desktop;

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Every statistics and window-binding call is ignored.
        /// </summary>
        private sealed class UiEventControllerStub : IUiEventController
        {
            public void BindToWindow(Window window)
            {
            }

            public void SendClickStatistic(DependencyObject obj)
            {
            }

            public void SendPageBackNavigationStatistic(FrameworkElement page)
            {
            }

            public void SendPageNavigationStatistic(FrameworkElement page)
            {
            }

            public void SendPageNavigationStatistic(Type page)
            {
            }

            public void SendPageNavigationStatistic(string page)
            {
            }
        }

        private sealed class UiEventCloseWindowServiceStub : IIUiEventCloseWindowService
        {
            public void SendWindowClosedEvent(Window window)
            {
            }
        }
    }
}
