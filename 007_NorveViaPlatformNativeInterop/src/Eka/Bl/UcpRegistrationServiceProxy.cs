using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Managed proxy over the native UCP registration service; no members beyond BaseProxy.
	/// </summary>
	internal class UcpRegistrationServiceProxy : BaseProxy, IUcpRegistrationService
	{
		unsafe internal UcpRegistrationServiceProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
