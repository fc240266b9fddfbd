/*
 * Exposes a native object as IKsnApprovalStorageReader. GetApprovalStatus throws the exception
 * returned by NativeObjectCall.Absent(), so the caller's ref approvedIds list and allowKSN flag
 * keep the values they had before the call.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
internal class KsnApprovalStorageReaderProxy : BaseProxy, IKsnApprovalStorageReader {
    internal unsafe KsnApprovalStorageReaderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader.GetApprovalStatus(ref global::System.Collections.Generic.IList<string> @approvedIds, ref bool @allowKSN) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
