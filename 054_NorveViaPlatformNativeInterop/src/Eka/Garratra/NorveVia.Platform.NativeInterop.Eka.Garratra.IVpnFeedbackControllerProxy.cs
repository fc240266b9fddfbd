/*
 * Presents an eka.IObject pointer as IVpnFeedbackController, forwarding both native pointers to
 * BaseProxy. All five explicit members throw the exception from NativeObjectCall.Absent(), so no
 * trigger is read, counted or marked.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class VpnFeedbackControllerProxy : BaseProxy, IVpnFeedbackController
    {
        internal unsafe VpnFeedbackControllerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        VpnFeedbackTrigger IVpnFeedbackController.GetActiveTrigger() => throw NativeObjectCall.Absent();

        /// <summary>
        /// Increment, decrement and both mark calls ignore feedbackTrigger, so a caller holding the
        /// interface gets an exception, never a bool.
        /// </summary>
        bool IVpnFeedbackController.IncrementTrigger(VpnFeedbackTrigger feedbackTrigger) => throw NativeObjectCall.Absent();

        bool IVpnFeedbackController.DecrementTrigger(VpnFeedbackTrigger feedbackTrigger) => throw NativeObjectCall.Absent();

        bool IVpnFeedbackController.MarkFeedbackCanceled(VpnFeedbackTrigger feedbackTrigger) => throw NativeObjectCall.Absent();

        bool IVpnFeedbackController.MarkFeedbackCompleted(VpnFeedbackTrigger feedbackTrigger) => throw NativeObjectCall.Absent();
    }
}
