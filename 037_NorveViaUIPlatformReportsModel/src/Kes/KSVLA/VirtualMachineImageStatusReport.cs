/*
 * Maps the virtual machine image status view using only the common base event columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	[Table("VirtualMachineImageStatusReport_raw_View")]
	public sealed class VirtualMachineImageStatusReport : BaseEvent
	{
	}
}
