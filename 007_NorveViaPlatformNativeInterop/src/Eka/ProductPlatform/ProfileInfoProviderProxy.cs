/*
 * Proxies a native profile-info provider as IProfileInfoProvider through BaseProxy.
 * GetProfileVisibilityProperty ignores profileName and throws via NativeObjectCall.Absent(), so
 * the out isVisible flag is never assigned for the caller.
 */
using System.Runtime.InteropServices.ComTypes;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.HResults;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
	internal class ProfileInfoProviderProxy : BaseProxy, IProfileInfoProvider
	{
		internal unsafe ProfileInfoProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProfileInfoProvider.GetProfileVisibilityProperty(string @profileName, out bool @isVisible) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
