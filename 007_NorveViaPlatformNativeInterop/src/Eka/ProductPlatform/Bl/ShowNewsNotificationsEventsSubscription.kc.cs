// The other half of ShowNewsNotificationsEvents (its 054 file calls internalDispose and declares none) and its
// subscription, which the interop's factory creates for id 1406090372 (054 Module1.IdToProxyFactory.cs) and 029's TrayIconService
// takes. Written in the way of IpmNewsEventsSubscription.
// Stand-in for the native side: attaching the subscription to its source and the sink's cleanup functor are the
// native product's (a host that can't be had), so the subscription is only built here.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    public partial class ShowNewsNotificationsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void internalDispose()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1406090372u)]
    public sealed partial class ShowNewsNotificationsEventsSubscription : ShowNewsNotificationsEvents
    {
        unsafe internal ShowNewsNotificationsEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
