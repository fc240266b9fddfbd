/*
 * Base for a bootstrapping step that publishes UI services into the native service registry.
 * Execute stores the container and the registry, registers the certificate view launcher, and then
 * calls the derived Run.
 */
using NorveVia.Kis.UI.Certificates.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;
using IServiceRegistry = NorveVia.UI.Framework.Eka.NativeServices.IServiceRegistry;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public abstract class HostUiServicesStepBase : BaseInitializationStep
    {
        protected IUnityContainer Container { get; private set; }

        protected IServiceRegistry ServiceRegistry { get; private set; }

        protected abstract void Run();

        /// <inheritdoc/>
        protected override void Execute(IUnityContainer container)
        {
            Container = container;
            ServiceRegistry = container.Resolve<IServiceRegistry>();

            ServiceRegistry.RegisterService<ICertificateViewLauncher>(container.Resolve<CertificateViewLauncher>());

            // Run comes last, so derived steps can use Container and ServiceRegistry, which stay
            // null until Execute has set them.
            Run();
        }
    }
}
