/*
 * Maps the VIIS connection status view. Its service address becomes ViisAddress in the merged
 * KSVLA event.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	[Table("ViisConnectionStatusReport_raw_View")]
	public sealed class ViisConnectionStatusReport : BaseEvent
	{
		[Column("serviceAddress")]
		public string ServiceAddress { get; set; }
	}
}
