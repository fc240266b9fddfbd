/*
 * Maps the NDR wrong-agent-certificate view. Its reason column is the only source of Reason on
 * merged NDR events.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports;
using LinqToDB.Mapping;
using NdrConnector = NorveVia.Platform.NativeInterop.Eka.Product.Reports.NdrConnector;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	[Table("NdrWrongCertificateAgentReport_raw_View")]
	public sealed class NdrWrongCertificateAgentReport : NdrConnectionReport
	{
		[Column("reason")]
		public NdrConnector.Reason Reason { get; set; }
	}
}
