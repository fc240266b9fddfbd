// The other half of ComponentsStatisticsEvents (its file calls ReleaseNativeResources and declares none): written from
// its callers, as MspInstallFinishedEvents releases its own.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    public partial class ComponentsStatisticsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    // The other half of the subscription (Tray.ComponentsStatisticsEventsSubscription.cs calls DisposeInternal and
    // declares none): written as CryptoArchiveEventsSubscription's is.
    public sealed partial class ComponentsStatisticsEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product, so the subscription drops
        /// its pointer to it.
        /// </summary>
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
