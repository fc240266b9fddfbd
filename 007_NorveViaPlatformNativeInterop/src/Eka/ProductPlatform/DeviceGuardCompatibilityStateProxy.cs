using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
	/// <summary>
	/// Wraps a native object and service locator for compatibility state.
	/// </summary>
	internal class DeviceGuardCompatibilityStateProxy : BaseProxy, IDeviceGuardCompatibilityState
	{
		internal unsafe DeviceGuardCompatibilityStateProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
	}
}
