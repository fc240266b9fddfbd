/*
 * Adapts a native object to IFilteredTaskEventsSubscription through BaseProxy.
 * SubcribeToStructEvents throws the NativeObjectCall.Absent() exception for any serid, so this
 * proxy never creates a FilteredTaskEvents instance.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class FilteredTaskEventsSubscriptionProxy : BaseProxy, IFilteredTaskEventsSubscription
    {
        internal unsafe FilteredTaskEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Bl.FilteredTaskEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEventsSubscription.SubcribeToStructEvents(uint @serid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
