using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
	/// <summary>
	/// Managed proxy over the native common platform test facade; all behavior inherited from
	/// BaseProxy.
	/// </summary>
	internal class CommonPlatformTestFacadeProxy : BaseProxy, ICommonPlatformTestFacade
	{
		unsafe internal CommonPlatformTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
