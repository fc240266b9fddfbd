using System.Threading;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI.Bootstrapping
{
    /// <summary>
    /// Registers KES navigation and runs the KES WPF application on the calling thread.
    /// </summary>
    public sealed class KesWpfAppInitializationStage : WpfAppInitializationStageBase
    {
        protected override void RegisterProductSpecificDependencies(IUnityContainer container)
        {
            base.RegisterProductSpecificDependencies(container);

            // KES screens take ShellNavigationController by its own type: one singleton serves it
            // and both navigation interfaces.
            container.RegisterType<ShellNavigationController>(LifetimeType.Singleton);
            container.MapInterface<IShellMainWindowNavigationController, ShellNavigationController>();
            container.MapInterface<IShellNavigateToTargetService, ShellNavigationController>();
        }

        protected override void StartProductSpecificApp(ManualResetEventSlim startWpfEvent, IUnityContainer container)
        {
            // The event is set by App once the bootstrapper has run; Run blocks until the app exits.
            var app = new App(container, startWpfEvent.Set);
            app.Run();
        }
    }
}
