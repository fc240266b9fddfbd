/*
 * Wraps a native object as IMachineIdService, whose GetMachineIdString and GetMachineId both throw
 * the exception returned by NativeObjectCall.Absent(). Neither a string nor a Guid comes back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
internal class MachineIdServiceProxy : BaseProxy, IMachineIdService {
    internal unsafe MachineIdServiceProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// doSyncCheck has no effect, since true and false lead to the same exception.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IMachineIdService.GetMachineIdString(bool @doSyncCheck) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Guid global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IMachineIdService.GetMachineId() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
