using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
internal class UrlNormalizerProxy : BaseProxy, IUrlNormalizer
{
	/// <summary>
	/// Wraps a native object pointer together with the service locator it was obtained from.
	/// </summary>
	unsafe internal UrlNormalizerProxy(NativeLayouts.IObject* obj, NativeLayouts.IServiceLocator* serviceLocator) 
		: base(obj, serviceLocator)
	{
	}
}
}
