/*
 * Maps the binding-disabled view. Its rows become Record events carrying only the common columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
	[Table("ProductBindingDisabledReport_raw_View")]
	public sealed class ProductBindingDisabledReport : BaseEvent
	{
	}
}
