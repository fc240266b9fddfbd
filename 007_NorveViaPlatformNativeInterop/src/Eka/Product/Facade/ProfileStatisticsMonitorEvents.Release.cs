// The other half of ProfileStatisticsMonitorEvents (its file calls FinalizeInstance and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class ProfileStatisticsMonitorEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void FinalizeInstance()
        {
            m_cleanupFunction = null;
        }
    }
}
