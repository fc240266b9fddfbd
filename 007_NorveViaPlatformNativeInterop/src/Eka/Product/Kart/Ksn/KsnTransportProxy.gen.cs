/*
 * Wraps a native object as IKsnTransport. SendFeedback throws the exception from
 * NativeObjectCall.Absent() before using feedbackInfo, so no feedback goes out through this proxy
 * and no bool comes back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn
{
internal class KsnTransportProxy : BaseProxy, IKsnTransport {
    internal unsafe KsnTransportProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn.IKsnTransport.SendFeedback(global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.FeedbackInfo @feedbackInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
