/*
 * Gives the theme manager's storage a key-value store kept in the registry under the current
 * user's product path. The registry and path provider are checked in the constructor and used only
 * when the store is created.
 */
using JetBrains.Annotations;
using NorveVia.UI.Common.Ioc;
using NorveVia.UI.Core.PersistentStorage;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.Ksde.UI.Services.UiTheme
{
	[Export(typeof(IThemeManagerDataStorage))]
	[Export(typeof(CurrentUiThemeStorage))]
	public sealed class CurrentUiThemeStorage : BaseThemeManagerStorage
	{
		private readonly IRegistry _registry;
		private readonly IRegistryPathsProvider _registryPathProvider;

		public CurrentUiThemeStorage(
			[NotNull]IRegistry registry,
			[NotNull]IRegistryPathsProvider registryPathProvider)
		{
			_registry = Guard.EnsureArgumentIsNotNull(registry, "registry");
			_registryPathProvider = Guard.EnsureArgumentIsNotNull(registryPathProvider, "registryPathProvider");
		}

		protected override NorveVia.UI.Framework.Storage.KeyValue.IKeyValueStorage CreateKeyValueStorage()
		{
			// Each call builds a new store object over the same registry path.
			return new RegistryStorageService(_registryPathProvider.CurrentUserProductRegistryPath, _registry);
		}
	}
}
