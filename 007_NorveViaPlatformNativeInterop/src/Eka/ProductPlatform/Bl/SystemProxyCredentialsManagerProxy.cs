/*
 * Proxies a native credentials manager as ISystemProxyCredentialsManager through BaseProxy;
 * TrySetGlobalCredentials ignores its url argument and throws via NativeObjectCall.Absent(), so
 * callers get an exception, not a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
	internal class SystemProxyCredentialsManagerProxy : BaseProxy, ISystemProxyCredentialsManager
	{
		internal unsafe SystemProxyCredentialsManagerProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISystemProxyCredentialsManager.TrySetGlobalCredentials(string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
