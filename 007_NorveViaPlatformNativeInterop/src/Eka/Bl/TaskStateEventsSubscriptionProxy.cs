using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding ITaskStateEventsSubscription to a native object through BaseProxy.
    /// </summary>
    internal class TaskStateEventsSubscriptionProxy : BaseProxy, ITaskStateEventsSubscription
    {
        internal unsafe TaskStateEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
