/*
 * Wraps a native object as IFilteringParamsUpdater through BaseProxy. UpdateAsync throws the
 * exception from NativeObjectCall.Absent() before touching its IFilteringParamsUpdateCallback, so
 * this class never invokes that callback.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    internal class FilteringParamsUpdaterProxy : Details.BaseProxy, IFilteringParamsUpdater
    {
        unsafe internal FilteringParamsUpdaterProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdater.UpdateAsync(global::NorveVia.Platform.NativeInterop.Eka.Ipm.IFilteringParamsUpdateCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
