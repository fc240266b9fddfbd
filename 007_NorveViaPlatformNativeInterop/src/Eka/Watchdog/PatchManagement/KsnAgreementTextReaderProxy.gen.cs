using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
/// <summary>
/// Wraps a native agreement text reader; both pointers are forwarded to BaseProxy unchanged.
/// </summary>
internal class KsnAgreementTextReaderProxy : BaseProxy, IKsnAgreementTextReader {
    internal unsafe KsnAgreementTextReaderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
