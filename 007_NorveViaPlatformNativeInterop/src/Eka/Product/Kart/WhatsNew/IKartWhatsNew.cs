/*
 * Interop contract that asks whether What's New must be shown and records that it was shown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 1066969336)]
	public interface IKartWhatsNew : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode IsNeededToShowWhatsNew();

		ResultCode WhatsNewShown();
	}
}
