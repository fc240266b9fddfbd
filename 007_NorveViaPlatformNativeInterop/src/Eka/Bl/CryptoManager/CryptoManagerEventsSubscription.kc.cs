// Stand-in for the native side of the CryptoManagerEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class CryptoManagerEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1237283727u)]
    public sealed partial class CryptoManagerEventsSubscription : CryptoManagerEvents
    {
        unsafe internal CryptoManagerEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
