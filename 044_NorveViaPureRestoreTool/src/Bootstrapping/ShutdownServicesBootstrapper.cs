/*
 * Resolves ApplicationCloser, registered as a Singleton by RestoreToolContainerBootstrapper, and
 * calls its Intiailize method once at startup; it therefore runs after the container bootstrapper
 * has made that registration.
 */
using System.Windows;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.Events;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Pure.RestoreTool.ShutdownServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class ShutdownServicesBootstrapper : ContainerBasedBootstrapper
    {
        public ShutdownServicesBootstrapper(IUnityContainer container)
            : base(container)
        {
        }

        protected override void Run(IUnityContainer container)
        {
            var applicationCloser = container.Resolve<ApplicationCloser>();
            applicationCloser.Intiailize();
        }
    }
}
