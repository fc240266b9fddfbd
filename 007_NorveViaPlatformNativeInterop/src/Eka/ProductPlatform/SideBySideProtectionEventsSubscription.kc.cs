// Stand-in for the native side of the SideBySideProtectionEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class SideBySideProtectionEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1653147536u)]
    public sealed partial class SideBySideProtectionEventsSubscription : SideBySideProtectionEvents
    {
        unsafe internal SideBySideProtectionEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
