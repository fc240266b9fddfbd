using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		/// <summary>
		/// Managed proxy over the native product exit locker interface.
		/// </summary>
		internal class ProductExitLockerProxy: Details.BaseProxy,IProductExitLocker {

			internal unsafe ProductExitLockerProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
