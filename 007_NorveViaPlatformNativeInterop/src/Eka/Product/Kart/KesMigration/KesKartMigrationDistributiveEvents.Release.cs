// Stand-in for the native host: the other half of KesKartMigrationDistributiveEvents (its file calls
// Cleanup and declares none) and the KesKartMigrationDistributiveEventsSubscription that the interop's
// type table creates for id 3792958345 and Kart registers as an eka service. The subscription controller
// belongs to the native product (a host that can't be had here), so the sink receives no native callbacks
// and releasing it drops its cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration
{
    public partial class KesKartMigrationDistributiveEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3792958345u)]
    public sealed class KesKartMigrationDistributiveEventsSubscription : KesKartMigrationDistributiveEvents
    {
        unsafe internal KesKartMigrationDistributiveEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
