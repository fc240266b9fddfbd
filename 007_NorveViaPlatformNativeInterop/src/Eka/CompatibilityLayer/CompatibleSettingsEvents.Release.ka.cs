// The other half of CompatibleSettingsEvents (its file calls acqu and declares none): written from its callers,
// as the other events sinks of this assembly release theirs.
namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer
{
    public partial class CompatibleSettingsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void acqu()
        {
            m_cleanupFunction = null;
        }
    }
}
