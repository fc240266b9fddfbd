/*
 * Hands the base current-user registry decorator a key-value store rooted at the product's
 * current-user registry path, backed by the registry service from the service locator.
 */
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Visuals.Helpers;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.Kart.UI.Visuals.Helpers
{
    public sealed class KartUserRegistryStorageDecorator : CurrentUserRegistryStorageDecorator
    {
        /// <summary>
        /// Static so it can be called in the base constructor argument, before instance members
        /// exist.
        /// </summary>
        public static IKeyValueStorage GetStorage()
        {
            return new RegistryStorageService(Constants.CurrentUserProductRegistryPath,
                ServiceLocator.GetService<IRegistry>());
        }
        public KartUserRegistryStorageDecorator() : base(GetStorage())
        {
        }
    }
}
