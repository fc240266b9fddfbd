/*
 * Exposes a native object as IUiSessionsUsageController through BaseProxy. AcquireUsage and
 * ReleaseUsage each take a long pid and throw the exception from NativeObjectCall.Absent(), so
 * neither returns a bool for any pid.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class UiSessionsUsageControllerProxy : Details.BaseProxy, IUiSessionsUsageController
    {
        unsafe internal UiSessionsUsageControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUiSessionsUsageController.AcquireUsage(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUiSessionsUsageController.ReleaseUsage(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
