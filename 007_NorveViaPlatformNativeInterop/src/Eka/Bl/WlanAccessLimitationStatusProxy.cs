/*
 * Proxy for the native WLAN access limitation status over a native object and service locator.
 * Both overloads of GetFunctionalityLimitationReason, the direct one and the out-parameter one
 * returning a ResultCode, throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.NativeInterop.SEH;
using eka;
using bl;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class WlanAccessLimitationStatusProxy : BaseProxy, IWlanAccessLimitationStatus
    {
        internal unsafe WlanAccessLimitationStatusProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }

        NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason IWlanAccessLimitationStatus.GetFunctionalityLimitationReason() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IWlanAccessLimitationStatus.GetFunctionalityLimitationReason(out global::NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason reason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
