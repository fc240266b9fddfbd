/*
 * Provides IProductExitLocker over a native object held by BaseProxy. LockProductExit returns a
 * guard directly, and IsProductExitLocked reports through a ref bool. Both throw the exception
 * from NativeObjectCall.Absent(), leaving isLocked as the caller set it.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class ProductExitLockerProxy: Details.BaseProxy,IProductExitLocker {

			internal unsafe ProductExitLockerProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLocker.LockProductExit() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLocker.IsProductExitLocked(ref bool @isLocked) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
