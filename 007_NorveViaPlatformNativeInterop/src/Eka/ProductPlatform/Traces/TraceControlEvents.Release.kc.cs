// The other half of TraceControlEvents (its file calls acqs and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    public partial class TraceControlEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void acqs()
        {
            m_cleanupFunction = null;
        }
    }
}
