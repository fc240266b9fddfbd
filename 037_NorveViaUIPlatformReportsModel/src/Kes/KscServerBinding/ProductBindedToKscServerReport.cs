/*
 * Maps the product-bound view. The provider turns its rows into Record events carrying the common
 * columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
	[Table("ProductBindedToKscServerReport_raw_View")]
	public sealed class ProductBindedToKscServerReport : BaseEvent
	{
	}
}
