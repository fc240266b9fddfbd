// Stand-in for the native side of the SimplifiedModeEventsSubscription: the interop's factory (its switch names id
// 4078529835) hands each new one its native source and service locator, and the native product (a host that can't be
// had) would attach it there. Here the sink is only built; its events are raised through SimplifiedModeEvents.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    [Details.Interface(Id = 4078529835u)]
    public sealed partial class SimplifiedModeEventsSubscription : SimplifiedModeEvents
    {
        unsafe internal SimplifiedModeEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
