/*
 * Proxies a native web-view information provider as IWebViewInformationProvider through BaseProxy;
 * GetProfileFolder throws via NativeObjectCall.Absent() instead of returning a folder path.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui
{
	internal class WebViewInformationProviderProxy : BaseProxy, IWebViewInformationProvider
	{
		internal unsafe WebViewInformationProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        string global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui.IWebViewInformationProvider.GetProfileFolder() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
