/*
 * Wraps a native object as IKsnAgreementProvider. GetCurrentKsnAgreement throws the exception from
 * NativeObjectCall.Absent(), leaving the caller's ref agrement argument as it was and returning no
 * bool.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.KsnClient
{
internal class KsnAgreementProviderProxy : BaseProxy, IKsnAgreementProvider {
    internal unsafe KsnAgreementProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.KsnClient.IKsnAgreementProvider.GetCurrentKsnAgreement(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.Ksn @agrement) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
