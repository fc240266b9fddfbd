/*
 * Prefixes the caller's subkey with the vendor folder in NorveViaHive. The trailing backslash
 * keeps the two apart, because they are joined by plain concatenation.
 */
using NorveVia.UI.Framework.Storage;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public abstract class NorveViaRegistrySettings : BaseRegistrySettings
    {
        private const string NorveViaHive = @"NorveVia\";
        
        protected NorveViaRegistrySettings(IRegistry registry, string subKey, bool createSubKey = false) 
            : base(registry, NorveViaHive + subKey, createSubKey) { }
    }
}
