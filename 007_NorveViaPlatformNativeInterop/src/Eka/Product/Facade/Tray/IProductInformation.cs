namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	/// <summary>
	/// Product, policy and update details that the product reports for its support page.
	/// </summary>
	public interface IProductInformation
	{
		/// <summary>
		/// Fills the information; anything but EKA_SUCCEEDED leaves it unusable.
		/// </summary>
		ResultCode Get(ref ProductInformation information);
	}
}
