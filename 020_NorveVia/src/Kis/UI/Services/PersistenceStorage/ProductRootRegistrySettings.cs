/*
 * Puts NativeConstants.ProductRegistryKey and a backslash ahead of the caller's subkey. A subclass
 * passing "environment" therefore ends at SOFTWARE\<vendor folder>\<product key>\environment.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Storage;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public abstract class ProductRootRegistrySettings : NorveViaRegistrySettings
    {
        protected ProductRootRegistrySettings(IRegistry registry, string subKey, bool createSubKey = false) 
            : base(registry, NativeConstants.ProductRegistryKey + "\\" + subKey, createSubKey) { }
    }
}
