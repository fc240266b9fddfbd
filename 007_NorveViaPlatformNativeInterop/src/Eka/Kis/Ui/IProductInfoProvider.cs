namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The product's install information (its id is the one the proxy factory gives its proxy): tells whether the
	/// system was rebooted since the product was installed.
	/// </summary>
	[Interface(Id = 93913814u)]
	public interface IProductInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		bool WasRebootSinceInstall();
	}
}
