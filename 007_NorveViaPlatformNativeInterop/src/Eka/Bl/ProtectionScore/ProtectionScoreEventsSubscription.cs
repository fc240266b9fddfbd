// Stand-in for the native side of the ProtectionScoreEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class ProtectionScoreEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3845152868u)]
    public sealed partial class ProtectionScoreEventsSubscription : ProtectionScoreEvents
    {
        unsafe internal ProtectionScoreEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
