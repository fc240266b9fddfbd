// The other half of TracerEvents (its file calls acus and declares none): written from its callers,
// as CompatibleSettingsEvents releases its own.
namespace NorveVia.Platform.NativeInterop.Eka.Tracer
{
    public partial class TracerEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void acus()
        {
            m_cleanupFunction = null;
        }
    }
}
