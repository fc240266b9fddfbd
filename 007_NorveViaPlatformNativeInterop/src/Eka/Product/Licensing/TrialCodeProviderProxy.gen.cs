/*
 * Exposes a native object as ITrialCodeProvider. GetTrialCode throws the exception from
 * NativeObjectCall.Absent(), so the caller's ref trialCode string is never replaced and no
 * ResultCode is returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
internal class TrialCodeProviderProxy : BaseProxy, ITrialCodeProvider {
    internal unsafe TrialCodeProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ITrialCodeProvider.GetTrialCode(ref string @trialCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
