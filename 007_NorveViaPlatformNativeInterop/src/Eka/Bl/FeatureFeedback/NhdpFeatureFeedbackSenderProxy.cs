/*
 * Wraps a native Nhdp feedback sender as INhdpFeatureFeedbackSender using BaseProxy.
 * SendNdhpFeedbackAsync returns bool, not a task, so it throws at call time with the
 * NativeObjectCall.Absent() exception and ignores problem, rating and description.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback
{
    internal class NhdpFeatureFeedbackSenderProxy : BaseProxy, INhdpFeatureFeedbackSender
    {
        internal unsafe NhdpFeatureFeedbackSenderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        bool INhdpFeatureFeedbackSender.SendNdhpFeedbackAsync(NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback.Nhdp.UserProblem problem, byte rating, string description) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
