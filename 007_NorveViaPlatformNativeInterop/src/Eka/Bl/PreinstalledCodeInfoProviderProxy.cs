namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides read access to the volatile activation code stored by PreinstalledCodeWriter module.
    /// </summary>
    internal class PreinstalledCodeInfoProviderProxy : BaseProxy,  IPreinstalledCodeInfoProvider
    {
        /// <summary>
        /// Forwards the native object and service locator to BaseProxy.
        /// </summary>
        unsafe internal PreinstalledCodeInfoProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
