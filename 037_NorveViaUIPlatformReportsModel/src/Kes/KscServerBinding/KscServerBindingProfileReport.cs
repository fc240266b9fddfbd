/*
 * Maps the KSC server binding profile view. The provider tags its rows with type Profile.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
	[Table("KscServerBindingProfileReport_raw_View")]
	public sealed class KscServerBindingProfileReport : BaseAvProfileReportEvent
	{
	}
}
