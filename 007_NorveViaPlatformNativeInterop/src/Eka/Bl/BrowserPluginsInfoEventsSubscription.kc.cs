// Stand-in for the native side of the BrowserPluginsInfoEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class BrowserPluginsInfoEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 124291879u)]
    public sealed partial class BrowserPluginsInfoEventsSubscription : BrowserPluginsInfoEvents
    {
        unsafe internal BrowserPluginsInfoEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
