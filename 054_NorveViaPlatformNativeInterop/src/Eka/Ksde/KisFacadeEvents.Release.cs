// The Kis facade event subscriptions that the interop's factory creates (Module1.IdToProxyFactory.cs:
// KisFacadeConnectionEventsSubscription for id 1713847166) and 055 takes from the container, with the cleanup that
// the sinks' files (KisFacadeConnectionEvents.cs, KisLicenseEvents.cs) call and do not declare, written as
// KsdeEventsSubscriptions.cs writes the other Ksde sinks.
// Stand-in for the native side: attaching a subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here and the sinks only let go of their cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class KisFacadeConnectionEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class KisLicenseEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1713847166u)]
    public sealed partial class KisFacadeConnectionEventsSubscription : KisFacadeConnectionEvents
    {
        unsafe internal KisFacadeConnectionEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
