/*
 * Exposes a native object as IDeviceManagerFactory via BaseProxy, with one factory for an
 * IUcpClient and one for an IUcpClientForParent. Both throw the exception from
 * NativeObjectCall.Absent(), so no IDeviceManager is produced.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class DeviceManagerFactoryProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDeviceManagerFactory
    {
        internal DeviceManagerFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManagerFactory.CreateDeviceManager(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient @client, out global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManager @manager) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Unlike CreateDeviceManager, this form returns the manager directly and has no
        /// ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManager global::NorveVia.Platform.NativeInterop.Eka.Ucp.Management.IDeviceManagerFactory.CreateDeviceManagerForParent(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClientForParent @client) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
