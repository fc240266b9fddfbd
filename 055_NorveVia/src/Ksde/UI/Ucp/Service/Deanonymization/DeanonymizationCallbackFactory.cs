/*
 * Creates DeanonymizationNativeCallback instances through the IoC container. The given controller
 * is supplied as an override for the IDeanonymizationController dependency, so each callback
 * reports to the caller's controller rather than to one the container would choose.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Ksde.UI.Ucp.Service.Deanonymization
{
    public sealed class DeanonymizationCallbackFactory
    {
        public DeanonymizationCallbackFactory(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        public DeanonymizationNativeCallback CreateDeanonymizationCallback(IDeanonymizationController deanonymizationController)
        {
            // A null controller is rejected before the container is called.
            Guard.ArgumentIsNotNull(deanonymizationController);
            return _container.Resolve<DeanonymizationNativeCallback>(new DependencyOverride<IDeanonymizationController>(deanonymizationController));
        }

        private readonly IUnityContainer _container;
    }
}
