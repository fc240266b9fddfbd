// The other half of ErrorReportNotifications (its 054 file calls ReleaseNativeResources and declares none) and its
// subscription, which the interop's factory creates for id 4278743620 (Eka/evvivo.platform.nativeinterop.cs) and
// 029's KisModule registers for SilentUpdateCleanupService. Written in the way of UcpAccountInfoChangedEventSubscription.
// Stand-in for the native side: attaching the subscription to its source and the sink's cleanup functor are the
// native product's (a host that can't be had), so the subscription is only built here.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    public partial class ErrorReportNotifications
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4278743620u)]
    public sealed partial class ErrorReportNotificationsSubscription : ErrorReportNotifications
    {
        unsafe internal ErrorReportNotificationsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
