namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	// The interface member of the proxy, over the native-object stand-in as the other proxies do.
	internal partial class ProductInformationProxy
	{
		ResultCode IProductInformation.Get(ref ProductInformation information) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
