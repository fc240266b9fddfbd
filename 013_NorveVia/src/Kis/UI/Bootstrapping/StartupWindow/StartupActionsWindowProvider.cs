/*
 * Shows the startup window by resolving StartupActions from the stored container and returning the
 * task of its Run. The caller awaits whatever StartupActions does.
 */
using System.Threading.Tasks;
using NorveVia.Kis.UI.StartActions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Bootstrapping.StartupWindow;

namespace NorveVia.Kis.UI.Bootstrapping.StartupWindow
{
    public sealed class StartupActionsWindowProvider : StartupActionsWindowProviderBase
    {
        private readonly IUnityContainer _container;

        public StartupActionsWindowProvider(IUnityContainer container)
            : base(container)
        {
            // A null container is rejected here, after the base constructor has already received
            // it.
            container.ArgumentIsNotNull(null, nameof(container));
            _container = container;
        }

        public override Task ShowAsync()
        {
            Trace.TraceInformation("StartupActionsWindowProvider ShowAsync()");
            // Resolved at call time, not in the constructor, so StartupActions is built only when
            // the window is shown.
            return _container.Resolve<StartupActions>().Run();
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");
    }
}
