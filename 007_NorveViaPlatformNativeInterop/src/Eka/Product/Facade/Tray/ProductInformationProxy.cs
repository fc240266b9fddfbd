/*
 * Binds a native object and service locator to BaseProxy as an IProductInformation proxy through
 * this constructor.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	internal partial class ProductInformationProxy : BaseProxy, IProductInformation
	{
		internal unsafe ProductInformationProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
	}
}
