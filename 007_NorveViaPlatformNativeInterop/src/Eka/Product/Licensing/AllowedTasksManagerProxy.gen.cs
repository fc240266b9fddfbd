/*
 * Exposes a native object as IAllowedTasksManager, whose IsTaskTypeAllowed and IsProfileAllowed
 * both throw the exception returned by NativeObjectCall.Absent() rather than returning a
 * ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
internal class AllowedTasksManagerProxy : BaseProxy, IAllowedTasksManager {
    internal unsafe AllowedTasksManagerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.IAllowedTasksManager.IsTaskTypeAllowed(string @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither taskType nor profileName is read, so any pair of strings, empty or null, gets
        /// the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.IAllowedTasksManager.IsProfileAllowed(string @taskType, string @profileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
