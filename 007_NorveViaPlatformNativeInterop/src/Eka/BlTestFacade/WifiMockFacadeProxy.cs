using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	/// <summary>
	/// Managed proxy over the native Wi-Fi mock facade; no members beyond BaseProxy.
	/// </summary>
	internal class WifiMockFacadeProxy : BaseProxy, IWifiMockFacade
	{
		unsafe internal WifiMockFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
