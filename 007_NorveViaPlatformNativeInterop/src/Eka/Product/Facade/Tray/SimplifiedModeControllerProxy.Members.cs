namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	// The interface member of the proxy, over the native-object stand-in as the other proxies do.
	internal partial class SimplifiedModeControllerProxy
	{
		ResultCode ISimplifiedModeController.GetCurrentState(ref bool isEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
