// The other half of ProtectionScoreEvents (its file calls ReleaseNativeResources and declares none): written from
// its callers, as MspInstallFinishedEvents releases its own.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    public partial class ProtectionScoreEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }
}
