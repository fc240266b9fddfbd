/*
 * Adds this product's navigation services during WPF initialization, then starts the product's App
 * with a callback that signals startWpfEvent.
 */
using System.Threading;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.WpfApplication;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public class WpfAppInitializationStage : WpfAppInitializationStageBase
    {
        protected override void RegisterProductSpecificDependencies(IUnityContainer container)
        {
            base.RegisterProductSpecificDependencies(container);
            // The base registrations come first, so the mappings below apply on top of them.
            container.RegisterType<IShellMainWindowNavigationController, KisShellNavigationController>(LifetimeType.Transient);
            // Both interfaces are mapped to the same KisShellNavigationController type, so one
            // class handles main-window navigation, navigation to targets and chat navigation.
            container.MapInterface<IShellNavigateToTargetService, KisShellNavigationController>();
            container.MapInterface<IUcpConnectionChatNavigator, KisShellNavigationController>();
        }

        protected override void StartProductSpecificApp(ManualResetEventSlim startWpfEvent, IUnityContainer container)
        {
            // Only the Set method of the event is passed in, so the App decides when waiting
            // threads are released. Run executes on the thread that called this method.
            var app = new App(container, startWpfEvent.Set);
            app.Run();
        }
    }
}
