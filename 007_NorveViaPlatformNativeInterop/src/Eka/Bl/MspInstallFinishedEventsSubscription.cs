// Stand-in for the native side of the MspInstallFinishedEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class MspInstallFinishedEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2515793044u)]
    public sealed partial class MspInstallFinishedEventsSubscription : MspInstallFinishedEvents
    {
        unsafe internal MspInstallFinishedEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
