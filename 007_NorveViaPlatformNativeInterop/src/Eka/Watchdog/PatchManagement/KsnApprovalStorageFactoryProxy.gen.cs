/*
 * Wraps a native object as IKsnApprovalStorageFactory. CreateKsnApprovalStorageWriter and
 * CreateKsnApprovalStorageReader both throw the exception from NativeObjectCall.Absent() rather
 * than returning a writer or reader.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
internal class KsnApprovalStorageFactoryProxy : BaseProxy, IKsnApprovalStorageFactory {
    internal unsafe KsnApprovalStorageFactoryProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// Because neither factory member returns, code that would go on to use a writer or reader
        /// never gets one, and repeated calls keep throwing.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageFactory.CreateKsnApprovalStorageWriter() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageFactory.CreateKsnApprovalStorageReader() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
