using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		/// <summary>
		/// Managed proxy over the native multi-product notification lock interface.
		/// </summary>
		internal class MultiProductNotificationLockProxy: Details.BaseProxy,IMultiProductNotificationLock {

			internal unsafe MultiProductNotificationLockProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
