using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    /// <summary>
    /// The component status change events of the native service, as the proxy factory makes them (id
    /// 1236396483) and the shells register them. The native subscription is the product's (a host that
    /// can't be had here): the events are raised through the IComponentStatusChangeEvents sink.
    /// </summary>
    [Interface(Id = 1236396483u)]
    public sealed class ComponentStatusChangeEventsSubscription : ComponentStatusChangeEvents
    {
        internal unsafe ComponentStatusChangeEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
