using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	/// <summary>
	/// Managed proxy over the native Kis test facade; no members beyond BaseProxy.
	/// </summary>
	internal class KisTestFacadeProxy : BaseProxy, IKisTestFacade
	{
		unsafe internal KisTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
