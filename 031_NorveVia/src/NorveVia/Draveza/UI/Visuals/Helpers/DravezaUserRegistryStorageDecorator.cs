using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Visuals.Helpers;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Visuals.Helpers
{
    /// <summary>
    /// GUI-обёртка для доступа к реестру.
    /// </summary>    
    public sealed class DravezaUserRegistryStorageDecorator : CurrentUserRegistryStorageDecorator
    {
        /// <summary>
        /// Возвращает обёртку для доступа к реестру БЕЗ потокобезопасности.
        /// </summary>
        public static IKeyValueStorage GetStorage()
        {
            // Each call builds a new storage over the current user's product registry path with no
            // locking of its own.
            return new RegistryStorageService(Constants.CurrentUserProductRegistryPath, ServiceLocator.GetService<IRegistry>());
        }

        /// <summary>
        /// Wraps a fresh unsynchronized storage in the current-user decorator base, so callers
        /// share one access pattern.
        /// </summary>
        public DravezaUserRegistryStorageDecorator() :
            base(GetStorage())
        {
        }
    }
}
