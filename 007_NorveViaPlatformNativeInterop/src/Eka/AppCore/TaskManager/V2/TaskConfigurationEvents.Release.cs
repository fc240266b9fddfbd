// The other half of TaskConfigurationEvents (its file calls ReleaseSubscription and declares none): written from its callers.
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    public partial class TaskConfigurationEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseSubscription()
        {
            m_cleanupFunction = null;
        }
    }
}
