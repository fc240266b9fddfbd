using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    /// <summary>
    /// Stand-in: the subscription to the backup drafts' events, as the proxy factory makes it (id 3427281649) and
    /// the views register it. The native subscription is the product's (a host that can't be had
    /// here): the events are raised through the IDraftBackupTaskProviderEvents sink.
    /// </summary>
    [Interface(Id = 3427281649u)]
    public sealed class DraftBackupTaskProviderEventsSubscription : DraftBackupTaskProviderEvents
    {
        internal unsafe DraftBackupTaskProviderEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
