using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	/// <summary>
	/// Managed proxy over native UCP hybrid activation; no members beyond BaseProxy.
	/// </summary>
	internal class UcpHybridActivationProxy : BaseProxy, IUcpHybridActivation
	{
		unsafe internal UcpHybridActivationProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
