/*
 * Interop query contract that returns the current ViisConnectionInfo and, in a separate call, the
 * DateTime of the last connection.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 3303679710)]
	public interface IViisConnectionStatusProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ViisConnectionInfo GetViisConnectionStatus();

		global::System.DateTime GetDateAndTimeOfLastConnection();
	}
}
