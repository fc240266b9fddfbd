using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
	/// <summary>
	/// Wraps a native object and service locator for protection score queries.
	/// </summary>
	internal class ProtectionScoreProviderProxy : BaseProxy, IProtectionScoreProvider
	{
		internal unsafe ProtectionScoreProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
	}
}
