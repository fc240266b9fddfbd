/*
 * Wraps a native object as an IMultiProductNotificationLockGuard through BaseProxy. Its only
 * member, Unlock, is explicit and throws the exception from NativeObjectCall.Absent().
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class MultiProductNotificationLockGuardProxy: Details.BaseProxy,IMultiProductNotificationLockGuard {

			internal unsafe MultiProductNotificationLockGuardProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard.Unlock() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

		}

	}

}
