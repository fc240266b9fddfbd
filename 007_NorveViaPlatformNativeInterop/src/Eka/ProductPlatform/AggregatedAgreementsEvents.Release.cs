// The other half of AggregatedAgreementsEvents (its file calls cleanupFunctor and declares none), in the
// way of ComponentStatusChangeEvents.Release.cs.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AggregatedAgreementsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void cleanupFunctor()
        {
            m_cleanupFunction = null;
        }
    }
}
