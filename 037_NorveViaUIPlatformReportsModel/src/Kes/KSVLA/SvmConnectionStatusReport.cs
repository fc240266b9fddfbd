/*
 * Maps the SVM connection status view. Its address column becomes SvmAddress in the merged KSVLA
 * event.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	[Table("SvmConnectionStatusReport_raw_View")]
	public sealed class SvmConnectionStatusReport : BaseEvent
	{
		[Column("address")]
		public string Address { get; set; }
	}
}
