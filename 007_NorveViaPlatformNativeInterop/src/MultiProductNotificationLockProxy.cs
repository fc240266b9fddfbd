/*
 * Presents a native object as IMultiProductNotificationLock via BaseProxy. Lock and TryLock each
 * declare an out IMultiProductNotificationLockGuard and an Eka.ResultCode result. Both bodies
 * throw the exception from NativeObjectCall.Absent(), so no guard is produced and the caller gets
 * nothing to Unlock.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class MultiProductNotificationLockProxy: Details.BaseProxy,IMultiProductNotificationLock {

			internal unsafe MultiProductNotificationLockProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLock.Lock(out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard @guard) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLock.TryLock(out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard @guard) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

		}

	}

}
