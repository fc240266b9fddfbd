// Stand-in for the native side of the KsnAgreementRequstBreakerEventsSubscription: the interop's factory hands each new one its
// native source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class KsnAgreementRequstBreakerEvents
// implements.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4072885875u)]
    public sealed partial class KsnAgreementRequstBreakerEventsSubscription : KsnAgreementRequstBreakerEvents
    {
        unsafe internal KsnAgreementRequstBreakerEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
