// The other half of LicenseChangedAsyncEvents (its file calls Unsubscribe and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class LicenseChangedAsyncEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void Unsubscribe()
        {
            m_cleanupFunction = null;
        }
    }
}
