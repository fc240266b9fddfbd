// Stand-in: the other half of the KDO status events subscription (its file calls ReleaseSubscriptionController
// and declares none): the controller belongs to the native product (a host that can't be had here), so
// releasing it drops the pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    public sealed partial class KdoStatusEventsSubscription
    {
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }
    }
}
