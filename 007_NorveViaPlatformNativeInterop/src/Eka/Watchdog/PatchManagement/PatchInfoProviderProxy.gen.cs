/*
 * Exposes a native object as IPatchInfoProvider. GetPatchInfo throws the exception from
 * NativeObjectCall.Absent() without reading patchId or productGuid, so any pair of ids reaches the
 * same throw. The ref patchInfo keeps its value and no ResultCode is returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
internal class PatchInfoProviderProxy : BaseProxy, IPatchInfoProvider {
    internal unsafe PatchInfoProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IPatchInfoProvider.GetPatchInfo(global::System.Guid @patchId, global::System.Guid @productGuid, ref global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.PatchInfo @patchInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
