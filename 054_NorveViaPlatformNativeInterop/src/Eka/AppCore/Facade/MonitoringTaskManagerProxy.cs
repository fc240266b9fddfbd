/*
 * Proxy exposing a native object as IMonitoringTaskManager; the constructor just forwards the
 * object and service locator pointers to BaseProxy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class MonitoringTaskManagerProxy : BaseProxy, IMonitoringTaskManager
    {
        internal unsafe MonitoringTaskManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
