// Stand-in for the native side of the GuiRestartControlEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class GuiRestartControlEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2277357668u)]
    public sealed partial class GuiRestartControlEventsSubscription : GuiRestartControlEvents
    {
        unsafe internal GuiRestartControlEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
