// The other half of UcpRegistrationWithOtherProductCredentialsEvents (its file calls ReleaseNative and declares
// none), and the subscription that the interop's factory creates for id 3502902400 (Module1.IdToProxyFactory.cs) and 055 takes
// from the container, written as the Ksde subscriptions are (054 Eka/Ksde/KsdeEventsSubscriptions.cs).
// Stand-in for the native side: attaching a subscription to its source is the native product's (a host that can't
// be had), so the subscription is only built here and the sink only lets go of its cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class UcpRegistrationWithOtherProductCredentialsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3502902400u)]
    public sealed partial class UcpRegistrationWithOtherProductCredentialsEventsSubscription : UcpRegistrationWithOtherProductCredentialsEvents
    {
        unsafe internal UcpRegistrationWithOtherProductCredentialsEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
