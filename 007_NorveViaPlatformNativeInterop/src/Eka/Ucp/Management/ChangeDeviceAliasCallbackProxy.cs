/*
 * Wraps a native IChangeDeviceAliasCallback via BaseProxy. OnChangeDeviceAliasComplete takes an
 * int result and throws the exception from NativeObjectCall.Absent() instead of delivering it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class ChangeDeviceAliasCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IChangeDeviceAliasCallback
    {
        internal ChangeDeviceAliasCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IChangeDeviceAliasCallback.OnChangeDeviceAliasComplete(int @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
