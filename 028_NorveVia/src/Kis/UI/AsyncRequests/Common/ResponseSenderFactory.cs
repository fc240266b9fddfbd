/*
 * Builds ResponseSender objects through the injected container, giving each one the caller's
 * callback and dispatcher while its other dependencies come from container registrations.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.AsyncRequests.Common
{
    public sealed class ResponseSenderFactory
    {
        public ResponseSenderFactory(IUnityContainer container)
        {
            // A null container fails here at construction instead of at the first Create call.
            Guard.ArgumentIsNotNull(container, null, "container");
            _container = container;
        }

        public ResponseSender Create(IRequestCompleteCallback callback, BaseRequestResolverQueueDispatcher dispatcher)
        {
            // These overrides apply only to this Resolve call, so the container's registrations
            // stay unchanged.
            return _container.Resolve<ResponseSender>(new DependencyOverride<IRequestCompleteCallback>(callback),
                new DependencyOverride<BaseRequestResolverQueueDispatcher>(dispatcher));
        }

        private readonly IUnityContainer _container;
    }
}
