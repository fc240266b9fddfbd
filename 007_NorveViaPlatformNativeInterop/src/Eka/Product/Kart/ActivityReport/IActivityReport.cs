namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The activity totals of the last days; the id is the one the proxy factory binds to ActivityReportProxy.
	/// </summary>
	[Interface(Id = 3525671386)]
	public interface IActivityReport : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// The report is valid only when the result is SUCCESS.
		/// </summary>
		ResultCode GetReport(uint days, out Report report);
	}
}
