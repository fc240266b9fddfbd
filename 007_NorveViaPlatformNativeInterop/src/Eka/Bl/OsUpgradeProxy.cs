namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// OsUpgrade module is responsible for informing opsys service about updating of application that provides opsys service.
    /// </summary>
    internal class OsUpgradeProxy : BaseProxy,  IOsUpgrade
    {
        /// <summary>
        /// Thin BaseProxy wrapper around the native module.
        /// </summary>
        unsafe internal OsUpgradeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
