using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Managed proxy over the native secure input service; no members beyond BaseProxy.
	/// </summary>
	internal class SecureInputServiceProxy : BaseProxy, ISecureInputService
	{
		unsafe internal SecureInputServiceProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
