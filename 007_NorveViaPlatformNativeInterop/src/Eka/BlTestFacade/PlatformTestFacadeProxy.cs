using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	/// <summary>
	/// Managed proxy over the native platform test facade; no members beyond BaseProxy.
	/// </summary>
	internal class PlatformTestFacadeProxy : BaseProxy, IPlatformTestFacade
	{
		unsafe internal PlatformTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
