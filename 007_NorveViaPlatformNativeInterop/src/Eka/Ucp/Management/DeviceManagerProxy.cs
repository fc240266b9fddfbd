namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy
    /// unchanged.
    /// </summary>
    unsafe internal class DeviceManagerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IDeviceManager
    {
        internal DeviceManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
