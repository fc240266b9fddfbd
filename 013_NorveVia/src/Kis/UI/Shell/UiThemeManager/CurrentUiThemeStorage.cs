/*
 * Stores the theme choice under the current user's product registry path. It narrows the base
 * storage in two places: the user theme lookup, which Zennonix products override to dark, and
 * key-value store creation, which targets that registry path.
 */
using NorveVia.UI.Core.PersistentStorage;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.UI.Common.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;

namespace NorveVia.Kis.UI.Shell.UiThemeManager
{
    /// <summary>
    /// One singleton instance answers both IThemeManagerDataStorage and ICurrentUiThemeStorage, so
    /// both interfaces share its state.
    /// </summary>
    [RegisterType(LifetimeType.Singleton, typeof(IThemeManagerDataStorage), typeof(ICurrentUiThemeStorage))]
    public sealed class CurrentUiThemeStorage : BaseThemeManagerStorage
    {
        private readonly IRegistry _registry;
        private readonly IRegistryPathsProvider _registryPathProvider;
        private readonly ProductType _productType;

        public CurrentUiThemeStorage(ProductType productType, IRegistry registry, IRegistryPathsProvider registryPathProvider)
        {
            _registry = registry.EnsureArgumentIsNotNull(nameof(registry));
            _registryPathProvider = registryPathProvider.EnsureArgumentIsNotNull(nameof(registryPathProvider));
            _productType = productType;
        }

        /// <summary>
        /// Zennonix products always get the dark theme, whatever the user stored; other products fall
        /// back to the stored preference.
        /// </summary>
        protected override ThemeName? GetUserTheme()
        {
            if (_productType.IsZennonix())
                return ThemeName.Dark;

            return base.GetUserTheme();
        }

        /// <summary>
        /// The registry path is read from the provider each time this method is called.
        /// </summary>
        protected override IKeyValueStorage CreateKeyValueStorage() => new RegistryStorageService(_registryPathProvider.CurrentUserProductRegistryPath, _registry);
    }
}
