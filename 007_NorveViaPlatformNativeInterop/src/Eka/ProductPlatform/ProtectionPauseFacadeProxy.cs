namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module pause components protection if product
    /// not protecting PC for some reason, change ICON and draw tool tip
    /// </summary>
    internal class ProtectionPauseFacadeProxy : BaseProxy,  IProtectionPauseFacade
    {
        /// <summary>
        /// Only passes the native pointers through to BaseProxy.
        /// </summary>
        unsafe internal ProtectionPauseFacadeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
