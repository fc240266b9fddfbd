/*
 * Exposes a native object as ICloudXdrInfoProvider, but GetInfo throws the exception from
 * NativeObjectCall.Absent(), leaving the ref info argument unchanged and returning no ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
internal class CloudXdrInfoProviderProxy : BaseProxy, ICloudXdrInfoProvider {
    internal unsafe CloudXdrInfoProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }

    global::NorveVia.Platform.NativeInterop.Eka.ResultCode ICloudXdrInfoProvider.GetInfo(ref CloudXdrInfo info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
