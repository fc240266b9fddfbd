/*
 * Proxies a native compatibility-state object as IDeviceGuardCompatibilityState through BaseProxy.
 * Its getter throws via NativeObjectCall.Absent(), leaving the caller's ref state as passed and
 * returning no bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
	internal class DeviceGuardCompatibilityStateProxy : BaseProxy, IDeviceGuardCompatibilityState
	{
		internal unsafe DeviceGuardCompatibilityStateProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IDeviceGuardCompatibilityState.GetDeviceGuardCompatibilityState(ref global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.DeviceGuardCompatibilityState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
