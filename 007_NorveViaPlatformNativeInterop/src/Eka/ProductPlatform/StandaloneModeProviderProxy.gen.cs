/*
 * Wraps a native object as IStandaloneModeProvider. GetMode throws the exception returned by
 * NativeObjectCall.Absent(), so no uint mode value, zero or otherwise, is ever returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
internal class StandaloneModeProviderProxy : BaseProxy, IStandaloneModeProvider {
    internal unsafe StandaloneModeProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        uint global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IStandaloneModeProvider.GetMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
