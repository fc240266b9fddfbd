/*
 * Proxy exposing a native object as IProcessEventPublisher; the constructor only forwards the
 * object and locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class ProcessEventPublisherProxy : BaseProxy, IProcessEventPublisher
    {
        internal unsafe ProcessEventPublisherProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
