using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
/// <summary>
/// Wraps a native approval storage writer; both pointers are forwarded to BaseProxy unchanged.
/// </summary>
internal class KsnApprovalStorageWriterProxy : BaseProxy, IKsnApprovalStorageWriter {
    internal unsafe KsnApprovalStorageWriterProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
