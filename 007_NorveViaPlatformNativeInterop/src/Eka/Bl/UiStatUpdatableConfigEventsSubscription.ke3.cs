// Stand-in for the native side of the UiStatUpdatableConfigEventsSubscription: the interop's factory hands each new one its native
// source and service locator (struct id 3460181667), and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class UiStatUpdatableConfigEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3460181667u)]
    public sealed partial class UiStatUpdatableConfigEventsSubscription : UiStatUpdatableConfigEvents
    {
        unsafe internal UiStatUpdatableConfigEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
