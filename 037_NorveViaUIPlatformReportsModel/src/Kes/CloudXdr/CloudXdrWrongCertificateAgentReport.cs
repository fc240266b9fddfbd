/*
 * Maps the wrong-agent-certificate view. Its reason column is the only connector reason the
 * provider copies, so Reason stays null on other connection events.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports;
using CloudXdrConnector = NorveVia.Platform.NativeInterop.Eka.Product.Reports.CloudXdrConnector;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	[Table("CloudXdrWrongCertificateAgentReport_raw_View")]
	public sealed class CloudXdrWrongCertificateAgentReport : CloudXdrConnectionReport
	{
		[Column("reason")]
		public CloudXdrConnector.Reason Reason { get; set; }
	}
}
