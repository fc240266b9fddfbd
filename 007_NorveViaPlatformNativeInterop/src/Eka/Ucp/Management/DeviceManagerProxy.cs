/*
 * Exposes a native object as IDeviceManager via BaseProxy, for removing a service by hardware id,
 * changing a device alias and listing user devices. All three members throw the exception from
 * NativeObjectCall.Absent(), so no controller is handed out and no callback fires.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class DeviceManagerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDeviceManager
    {
        internal DeviceManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManager.RemoveServiceForHardwareIdAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.RemoveServiceForHardwareIdParams @params, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IRemoveServiceForHardwareIdCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes ChangeDeviceAliasParams and an IChangeDeviceAliasCallback, the interface that
        /// ChangeDeviceAliasCallbackProxy implements.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManager.ChangeDeviceAliasAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.ChangeDeviceAliasParams @params, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IChangeDeviceAliasCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Unlike the two methods above, this returns a ResultCode and passes the controller
        /// through an out parameter, which the throw leaves unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManager.GetUserDevicesAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IGetUserDevicesCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @controller) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
