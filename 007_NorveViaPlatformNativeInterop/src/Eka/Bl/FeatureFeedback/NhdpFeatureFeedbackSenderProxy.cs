using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback
{
    /// <summary>
    /// Thin proxy binding INhdpFeatureFeedbackSender to a native object through BaseProxy.
    /// </summary>
    internal class NhdpFeatureFeedbackSenderProxy : BaseProxy, INhdpFeatureFeedbackSender
    {
        internal unsafe NhdpFeatureFeedbackSenderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
