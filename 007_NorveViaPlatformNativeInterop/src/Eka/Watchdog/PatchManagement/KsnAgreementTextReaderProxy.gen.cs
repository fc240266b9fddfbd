/*
 * Exposes a native object as IKsnAgreementTextReader, whose GetKsnAgreementData throws the
 * exception from NativeObjectCall.Absent() for any patch id and mode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
internal class KsnAgreementTextReaderProxy : BaseProxy, IKsnAgreementTextReader {
    internal unsafe KsnAgreementTextReaderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// Both ref outputs, the agreement text and the id list, keep the caller's values because
        /// nothing is written before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnAgreementTextReader.GetKsnAgreementData(global::System.Guid @patchId, ref string @ksnAgreementData, ref global::System.Collections.Generic.IList<string> @ksnAgreementIds, global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.KsnAgreementTextFormat @mode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
