using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		/// <summary>
		/// Managed proxy over the native advanced disinfection watcher interface.
		/// </summary>
		internal class AdvancedDisinfectionWatcherProxy: Details.BaseProxy,IAdvancedDisinfectionWatcher {

			internal unsafe AdvancedDisinfectionWatcherProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
