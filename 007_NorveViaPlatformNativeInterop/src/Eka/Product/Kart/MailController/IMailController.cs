/*
 * Interop contract for mail reports. The test send and both ThreatReport sends answer with a
 * one-byte bool, while the period and manual sends return a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 2392713853)]
	public interface IMailController : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool SendTestReport();

		/// <summary>
		/// SendReports and SendMalwareScanCompletedReport take the same ThreatReport type, so only
		/// the method chosen tells the two sends apart.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool SendReports(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatReport report);

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool SendMalwareScanCompletedReport(global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.ThreatReport report);

		ResultCode SendReportsByPeriod(global::System.DateTime timestamp);

		ResultCode SendReportsManually();
	}
}
