namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	/// <summary>
	/// Product, policy and update details that the product reports for its support page.
	/// </summary>
	[global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1020785541)]
	public interface IProductInformation : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// Fills the information; anything but EKA_SUCCEEDED leaves it unusable.
		/// </summary>
		ResultCode Get(ref ProductInformation information);
	}
}
