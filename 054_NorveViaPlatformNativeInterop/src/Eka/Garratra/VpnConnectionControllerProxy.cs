namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Proxy over a native VPN controller object; the pointers are handed to BaseProxy unchanged.
    /// </summary>
    internal class VpnConnectionControllerProxy : BaseProxy, IVpnConnectionController
    {
        internal unsafe VpnConnectionControllerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
