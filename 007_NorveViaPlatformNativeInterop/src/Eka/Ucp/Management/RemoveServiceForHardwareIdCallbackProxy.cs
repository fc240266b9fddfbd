/*
 * Wraps a native IRemoveServiceForHardwareIdCallback via BaseProxy. OnRemoveServiceComplete takes
 * an int result and throws the exception from NativeObjectCall.Absent(), so the result is not
 * delivered and no bool comes back.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class RemoveServiceForHardwareIdCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IRemoveServiceForHardwareIdCallback
    {
        internal RemoveServiceForHardwareIdCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IRemoveServiceForHardwareIdCallback.OnRemoveServiceComplete(int @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
