/*
 * Wraps a native object as IPlcStorageFacade, yet GetPlcIds, GetPlc and DeletePlc each throw the
 * exception that NativeObjectCall.Absent() returns without touching the wrapped object. No id
 * page, record or deletion result ever comes back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
internal class PlcStorageFacadeProxy : BaseProxy, IPlcStorageFacade {
    /// <summary>
    /// Both pointers are handed to BaseProxy unchanged.
    /// </summary>
    internal unsafe PlcStorageFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// index and count are never checked, because the method throws before using them.
        /// </summary>
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageFacade.GetPlcIds(ulong @index, ulong @count) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcRecord global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageFacade.GetPlc(string @id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageFacade.DeletePlc(global::System.Collections.Generic.IList<string> @items) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
