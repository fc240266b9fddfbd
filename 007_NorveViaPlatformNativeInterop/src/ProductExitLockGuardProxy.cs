/*
 * Adapts a native object to IProductExitLockGuard through BaseProxy; the explicit Unlock member
 * throws the exception from NativeObjectCall.Absent().
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class ProductExitLockGuardProxy: Details.BaseProxy,IProductExitLockGuard {

			internal unsafe ProductExitLockGuardProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard.Unlock() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
