/*
 * Hands the base decorator a registry-backed key-value store rooted at the current-user product
 * registry path.
 */
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Visuals.Helpers;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kes.UI.Visuals.Helpers
{
	public sealed class TelsaviaUserRegistryStorageDecorator : CurrentUserRegistryStorageDecorator
	{
		/// <summary>
		/// Builds a new store on every call and resolves IRegistry through ServiceLocator, so that
		/// service must already be registered.
		/// </summary>
		public static IKeyValueStorage GetStorage()
			=> new RegistryStorageService( Constants.CurrentUserProductRegistryPath, ServiceLocator.GetService<IRegistry>() );

		public TelsaviaUserRegistryStorageDecorator()
			: base( GetStorage() )
		{
		}
	}
}
