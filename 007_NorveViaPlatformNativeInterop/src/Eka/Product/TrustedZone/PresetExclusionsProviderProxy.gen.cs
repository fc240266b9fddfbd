using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone
{
/// <summary>
/// Wraps a native preset exclusions provider; both pointers are forwarded to BaseProxy unchanged.
/// </summary>
internal class PresetExclusionsProviderProxy : BaseProxy, IPresetExclusionsProvider {
    internal unsafe PresetExclusionsProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
