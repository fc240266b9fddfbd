namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native factory object; all behaviour is inherited from
    /// BaseProxy.
    /// </summary>
    unsafe internal class DeviceManagerFactoryProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDeviceManagerFactory
    {
        internal DeviceManagerFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
