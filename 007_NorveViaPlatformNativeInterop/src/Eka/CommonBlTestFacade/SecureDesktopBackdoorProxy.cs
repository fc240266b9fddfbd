using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
	/// <summary>
	/// Managed proxy over the native secure desktop backdoor interface; adds nothing to BaseProxy.
	/// </summary>
	internal class SecureDesktopBackdoorProxy : BaseProxy, ISecureDesktopBackdoor
	{
		unsafe internal SecureDesktopBackdoorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
