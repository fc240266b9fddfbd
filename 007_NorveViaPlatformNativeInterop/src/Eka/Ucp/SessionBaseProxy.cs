/*
 * Exposes a native object as ISessionBase via BaseProxy. RenewCaptchaAsync returns its controller
 * directly rather than through an out parameter, and it throws the exception from
 * NativeObjectCall.Absent() before the ICaptchaRenewalCallback2 is used.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class SessionBaseProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISessionBase
    {
        internal SessionBaseProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.ISessionBase.RenewCaptchaAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.ICaptchaRenewalCallback2 @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
