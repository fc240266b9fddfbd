using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
/// <summary>
/// Wraps a native agreement checker; both pointers are forwarded to BaseProxy unchanged.
/// </summary>
internal class KsnAgreementCheckerProxy : BaseProxy, IKsnAgreementChecker {
    internal unsafe KsnAgreementCheckerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
