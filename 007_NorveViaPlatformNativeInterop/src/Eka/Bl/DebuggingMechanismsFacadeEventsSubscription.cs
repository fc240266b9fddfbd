// Stand-in for the native side of the DebuggingMechanismsFacadeEventsSubscription: the interop's factory hands each new one its
// native source and service locator (id 3887909162), and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class DebuggingMechanismsFacadeEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3887909162u)]
    public sealed partial class DebuggingMechanismsFacadeEventsSubscription : DebuggingMechanismsFacadeEvents
    {
        unsafe internal DebuggingMechanismsFacadeEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
