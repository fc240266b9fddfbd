/*
 * Wraps a native object as IProductSettingsUpgrader through BaseProxy and declares nothing beyond
 * its constructor.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Upgrade
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides methods for updating local product settings.
    /// </summary>
    internal class ProductSettingsUpgraderProxy : BaseProxy,  IProductSettingsUpgrader
    {
        /// <summary>
        /// Passes both pointers unchanged to BaseProxy.
        /// </summary>
        unsafe internal ProductSettingsUpgraderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
