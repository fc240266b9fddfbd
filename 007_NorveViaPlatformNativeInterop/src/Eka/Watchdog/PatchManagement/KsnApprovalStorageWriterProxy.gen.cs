/*
 * Wraps a native object as IKsnApprovalStorageWriter, whose WriteApprovalStatus and ClearStorage
 * each throw the exception from NativeObjectCall.Absent(). Nothing is written or cleared through
 * this proxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
internal class KsnApprovalStorageWriterProxy : BaseProxy, IKsnApprovalStorageWriter {
    internal unsafe KsnApprovalStorageWriterProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The id list and allowKSN are not read, so an empty or null list gets the same exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter.WriteApprovalStatus(global::System.Collections.Generic.IList<string> @ksnAgreementIds, bool @allowKSN) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter.ClearStorage() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
