// Stand-in for the native side of the DetectedCompromisedAccountsStorageEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class DetectedCompromisedAccountsStorageEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 882245420u)]
    public sealed partial class DetectedCompromisedAccountsStorageEventsSubscription : DetectedCompromisedAccountsStorageEvents
    {
        unsafe internal DetectedCompromisedAccountsStorageEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
