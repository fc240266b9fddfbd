/*
 * Sets up the main-window container for a migration run. It performs the base main-window service
 * registration and points both product-name interfaces at MigrationProductNameProvider. It then
 * initializes the main window. Last, it maps shell, portal, UCP, licensing and navigation services
 * to nested no-op stubs or fixed instances. Most stubs either ignore calls, report a feature as
 * unavailable, or return a task that runs an empty delegate. ShowUcpWelcomePage is the exception:
 * it throws.
 */
namespace NorveVia.Kis.UI.Bootstrapping.MainWindowRegistrationStage;

using NorveVia.Kis.UI.Common;
using System;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.DebuggingMechanisms;
using NorveVia.Kis.UI.Services.ViewNavigation.Notifications;
using NorveVia.Kis.UI.Shell.Migration;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;

public sealed class MigrationMainWindowRegistrationStage : KisMainWindowRegistrationStage
{
    /// <summary>
    /// Each chat method queues an empty delegate with Task.Factory.StartNew and returns that task,
    /// so awaiting callers resume once it finishes. None of these methods ever invokes the
    /// OnConnectionCompleted callbacks they receive.
    /// </summary>
    private sealed class UcpViewNavigatorStub : IUcpConnectionChatNavigator
    {
        public Task ShowBrinenoPortal() =>
            Task.Factory.StartNew(() =>
            {
                // STUB
            });

        public Task ShowUcpConnectionChatViaProtectDevices(Action OnConnectionCompleted) =>
            Task.Factory.StartNew(() =>
            {
                // STUB
            });

        public Task ShowUcpConnectionChatViaRecommendation() =>
            Task.Factory.StartNew(() =>
            {
                // STUB
            });

        public Task ShowUcpConnectionChatViaPremiumServices(Action OnConnectionCompleted) =>
            Task.Factory.StartNew(() =>
            {
                // STUB
            });

        public Task ShowUcpConnectionChat(Action OnConnectionCompleted) =>
            Task.Factory.StartNew(
                () =>
                {
                    // STUB
                });

        public Task ShowUcpWelcomePage(PurchaseScenario scenario) => throw new NotSupportedException();
    }

    /// <summary>
    /// IsServiceAvailable is always false, so any check made through this checker sees the UCP
    /// service as unavailable.
    /// </summary>
    private sealed class UcpServiceIsNotAvailableStub : IUcpServiceAvailabilityChecker
    {
        public bool IsServiceAvailable => false;
    }

    /// <summary>
    /// Every redirect method has an empty body, so requests to open portal pages, register, share
    /// or manage licenses are silently ignored.
    /// </summary>
    private sealed class BrinenoPortalRedirectorStub : IBrinenoPortalRedirector
    {
        public void ManageLicenses(string item)
        {
        }

        public void OpenExternalPortal(string target, string item)
        {
        }

        public void OpenMainPage(string item)
        {
        }

        public void OpenMyAccountExternal(string item)
        {
        }

        public void ShareLicenseByEmail(string item)
        {
        }

        public void OpenMyLicensesPage(string item, bool withAccessToken = true)
        {
        }

        public void ProtectDevices(string item)
        {
        }

        public void RecoverActivationCode(string item)
        {
        }

        public void Register()
        {
        }

        public void ShowDashboardWithAccessToken(BrinenoPortalOsFamily osFamily, string item)
        {
        }

        public void ShowBrinenoRegistration()
        {
        }

        public void ShowBrinenoRegistration(UcpSettings settings)
        {
        }

        public void ShowManagmentConsole(string item)
        {
        }

        public void ShowUcpOrMyAccount(string refererUrl)
        {
        }

        public void ShowUcpConnectionChatAndGoBack()
        {
        }

        public void ShowUcpConnectionChatViaRecommendation()
        {
        }

        public void OpenDownloadsPage(string refererUrl, bool withAccessToken)
        {
        }

        public void OpenRouterVpnPage(string refererUrl)
        {
        }

        public void OpenIdentityLiteModePage(string item)
        {
        }

        public void OpenIdentityLiteModePageFromIdentityShield(string item)
        {
        }

        public void ShowDeviceDetails(string deviceId)
        {
        }
    }

    /// <summary>
    /// Accepts listeners but keeps no reference to them, so a registered listener never hears from
    /// it.
    /// </summary>
    private sealed class ProductStateTracerStub : Platform.UI.Shell.Services.Trace.IProductStateTracer
    {
        public void RegisterListener(Platform.UI.Shell.Services.Trace.ITraceEnabledListener listener)
        {
        }
    }

    /// <summary>
    /// Declares both events but never raises them; handlers can subscribe but are never called.
    /// </summary>
    private sealed class ShellEventsStub : IShellEvents
    {
        public event EventHandler<PragueMessageArgs> ProductStateChanged;

        public event EventHandler<PragueMessageArgs> ApplicationRebootRequested;
    }

    /// <summary>
    /// Reports the feature as unavailable and every window as already on the active desktop; move
    /// and switch requests do nothing.
    /// </summary>
    private sealed class VirtualDesktopsStub : IVirtualDesktops
    {
        public bool IsFeatureAvailable => false;

        public bool IsOnActiveDesktop(IntPtr windowHandle) => true;

        public void MoveToActiveDesktop(System.Windows.Window window)
        {
        }

        public void SwitchToDesktopOfThisWindow(System.Windows.Window window)
        {
        }
    }

    /// <summary>
    /// Navigation starts enabled and back navigation starts disabled. The setters change the
    /// values, but the change events are never raised.
    /// </summary>
    private sealed class MainWindowNavigationControllerStub : IMainWindowNavigationController
    {
        public bool IsNavigationEnabled { get; set; } = true;

        public bool IsNavigationBackEnabled { get; set; } = false;

        public event EventHandler IsNavigationEnabledChanged;

        public event EventHandler IsNavigationBackEnabledChanged;
    }

    /// <summary>
    /// Attached handlers are dropped, and ShowTfuWizard returns a task running an empty delegate,
    /// so no wizard is shown.
    /// </summary>
    private sealed class NotificationsInMainWindowLauncherStub : INotificationsInMainWindowLauncher
    {
        public void AttachHandler(INotificationsHandler handler)
        {
        }

        public Task ShowTfuWizard() =>
            Task.Factory.StartNew(() =>
            {
                // STUB
            });
    }

    protected override void Run(IUnityContainer container)
    {
        RegisterMainWindowContainerServices(container);
        // Because this runs before InitializeMainWindow, any IProductNameProvider or
        // IProductNameForTierProvider resolved during that step already sees the override.
        RegisterOverrides(container);
        InitializeMainWindow(container);
        // Stubs are registered only after InitializeMainWindow, so that step cannot resolve
        // through these registrations.
        InitializeStubs(container);
    }

    private void RegisterOverrides(IUnityContainer container)
    {
        // The concrete provider is registered as a singleton first; both interfaces are then
        // overridden to map to that one type.
        container.RegisterType<MigrationProductNameProvider>(LifetimeType.Singleton);
        container.OverrideType<IProductNameProvider, MigrationProductNameProvider>();
        container.OverrideType<IProductNameForTierProvider, MigrationProductNameProvider>();
    }

    private void InitializeStubs(IUnityContainer container)
    {
        container.RegisterType<IShellEvents, ShellEventsStub>();
        container.RegisterType<IVirtualDesktops, VirtualDesktopsStub>(LifetimeType.Singleton);
        container.RegisterType<Platform.UI.Shell.Services.Trace.IProductStateTracer, ProductStateTracerStub>(LifetimeType.Singleton);
        // The license provider is registered with External lifetime and then resolved here by its
        // concrete type to set SaasTier to Free before the remaining registrations.
        container.RegisterType<Platform.UI.Shell.Services.IActiveLicenseStateProvider, DummyActiveLicenseProvider>(LifetimeType.External);
        container.Resolve<DummyActiveLicenseProvider>().SaasTier = SaasTier.Free;
        // Registers the existing ServiceStub instance of WindowSizeContextService rather than a
        // type mapping.
        container.RegisterInstance<IWindowSizeContextService>(WindowSizeContextService.ServiceStub);
        container.RegisterType<IMainWindowNavigationController, MainWindowNavigationControllerStub>(LifetimeType.Singleton);
        container.RegisterType<IBrinenoPortalRedirector, BrinenoPortalRedirectorStub>(LifetimeType.External);
        container.RegisterType<IUcpServiceAvailabilityChecker, UcpServiceIsNotAvailableStub>();
        // Real UcpConnectionStatusService and UcpService are registered here alongside an
        // availability checker that always reports UCP unavailable.
        container.RegisterType<IUcpConnectionStatusService, UcpConnectionStatusService>(LifetimeType.External);
        container.RegisterType<UcpService>(LifetimeType.External);
        container.RegisterType<IUcpConnectionChatNavigator, UcpViewNavigatorStub>(LifetimeType.External);
        container.RegisterType<ISearchControlProvider, SearchControlProvider>(LifetimeType.Singleton);
        container.RegisterType<IDebuggingMechanismsService, DebuggingFunctionalityStateStub>(LifetimeType.External);
        container.RegisterType<INotificationsInMainWindowLauncher, NotificationsInMainWindowLauncherStub>(LifetimeType.External);
    }
}
