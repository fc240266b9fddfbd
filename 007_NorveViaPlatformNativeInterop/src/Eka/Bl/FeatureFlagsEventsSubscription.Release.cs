// The other half of FeatureFlagsEventsSubscription (its file calls ReleaseNativeResources, which its base keeps private): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public sealed partial class FeatureFlagsEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product (a host that can't be had
        /// here), so the subscription drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_subscriptionController = null;
        }
    }
}
