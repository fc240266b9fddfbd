using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding ITaskConfigurationEventsSubscription to a native object through
    /// BaseProxy.
    /// </summary>
    internal class TaskConfigurationEventsSubscriptionProxy : BaseProxy, ITaskConfigurationEventsSubscription
    {
        internal unsafe TaskConfigurationEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
