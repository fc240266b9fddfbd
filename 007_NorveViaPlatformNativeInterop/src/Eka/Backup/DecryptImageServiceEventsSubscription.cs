using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    /// <summary>
    /// Stand-in: the subscription to the image decryption service's events, as the proxy factory makes it (id 2607540628) and
    /// the views register it. The native subscription is the product's (a host that can't be had
    /// here): the events are raised through the IDecryptImageServiceEvents sink.
    /// </summary>
    [Interface(Id = 2607540628u)]
    public sealed class DecryptImageServiceEventsSubscription : DecryptImageServiceEvents
    {
        internal unsafe DecryptImageServiceEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
