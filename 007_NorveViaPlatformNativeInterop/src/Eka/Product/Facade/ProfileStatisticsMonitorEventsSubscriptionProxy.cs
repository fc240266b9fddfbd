/*
 * Gives a native object and service locator to BaseProxy to present them as
 * IProfileStatisticsMonitorEventsSubscription. The class adds no members.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{ 
    unsafe class ProfileStatisticsMonitorEventsSubscriptionProxy : BaseProxy, IProfileStatisticsMonitorEventsSubscription
    { 
        internal unsafe ProfileStatisticsMonitorEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
