/*
 * Base for bootstrappers that need the container: it keeps the container given at construction,
 * and the public Run hands it to the subclass's protected Run overload.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public abstract class ContainerBasedBootstrapper : IBootstrapper
    {
        private readonly IUnityContainer _container;

        public ContainerBasedBootstrapper(IUnityContainer container)
        {
            _container = container.EnsureArgumentIsNotNull(nameof(container));
        }

        public void Run()
        {
           Run(_container);
        }

        protected abstract void Run(IUnityContainer container);
    }
}
