/*
 * Proxy for a native object exposed as IMonitoringTaskConfigEventsSubscription; the constructor
 * only passes the object and service locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class MonitoringTaskConfigEventsSubscriptionProxy : BaseProxy, IMonitoringTaskConfigEventsSubscription
    {
        internal unsafe MonitoringTaskConfigEventsSubscriptionProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
