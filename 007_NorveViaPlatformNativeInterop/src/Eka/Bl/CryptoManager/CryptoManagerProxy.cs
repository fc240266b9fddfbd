using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.HResults;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	/// <summary>
	/// Wraps a native object and service locator for encryption services.
	/// </summary>
	internal class CryptoManagerProxy : BaseProxy, ICryptoManager
	{
		internal unsafe CryptoManagerProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
	}
}
