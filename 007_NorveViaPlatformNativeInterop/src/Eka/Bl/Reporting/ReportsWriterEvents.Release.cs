// The other half of ReportsWriterEvents (its file calls EkaDispose and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    public partial class ReportsWriterEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void EkaDispose()
        {
            m_cleanupFunction = null;
        }
    }
}
