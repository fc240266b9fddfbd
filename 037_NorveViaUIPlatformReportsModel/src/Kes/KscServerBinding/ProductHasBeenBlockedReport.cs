/*
 * Maps the product-blocked view. The provider converts each row into a Record binding event.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
	[Table("ProductHasBeenBlockedReport_raw_View")]
	public sealed class ProductHasBeenBlockedReport : BaseEvent
	{
	}
}
