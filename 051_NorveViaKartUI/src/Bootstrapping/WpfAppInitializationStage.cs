/*
 * Adds the product's navigation registrations to the shared WPF stage and starts the product's WPF
 * application.
 */
using System.Threading;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class WpfAppInitializationStage : WpfAppInitializationStageBase
    {
        protected override void RegisterProductSpecificDependencies( IUnityContainer container )
        {
            base.RegisterProductSpecificDependencies( container );

            // One singleton navigation controller serves both the main-window navigation interface
            // and the navigate-to-target interface.
            container.RegisterType<IShellMainWindowNavigationController, ShellNavigationController>( LifetimeType.Singleton )
                .MapInterface<IShellNavigateToTargetService, ShellNavigationController>();
        }

        protected override void StartProductSpecificApp( ManualResetEventSlim startWpfEvent, IUnityContainer container )
        {
            // Passes startWpfEvent.Set as a delegate, so App decides when to signal the waiting
            // side rather than this method.
            var app = new App(container, startWpfEvent.Set);
            app.Run();
        }
    }
}
