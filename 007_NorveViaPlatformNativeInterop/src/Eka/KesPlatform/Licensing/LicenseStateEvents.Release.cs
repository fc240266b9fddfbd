// The other halves of LicenseStateEvents and LicenseStateEventsSubscription (their files call Cleanup and
// DisposeInternal and declare none): written from their callers, as PlcStorageEvents' are.
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    public partial class LicenseStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class LicenseStateEventsSubscription
    {
        /// <summary>
        /// Lets go of the native subscription: its controller belongs to the native product, so the
        /// subscription drops its pointer to it.
        /// </summary>
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
