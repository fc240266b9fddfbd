// Stand-in for the native side of the AdvancedDisinfectionEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class AdvancedDisinfectionEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1128138112u)]
    public sealed partial class AdvancedDisinfectionEventsSubscription : AdvancedDisinfectionEvents
    {
        unsafe internal AdvancedDisinfectionEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
