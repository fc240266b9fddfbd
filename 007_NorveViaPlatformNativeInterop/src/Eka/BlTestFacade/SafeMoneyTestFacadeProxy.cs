using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	/// <summary>
	/// Managed proxy over the native SafeMoney test facade; no members beyond BaseProxy.
	/// </summary>
	internal class SafeMoneyTestFacadeProxy : BaseProxy, ISafeMoneyTestFacade
	{
		unsafe internal SafeMoneyTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
