/*
 * Maps HipsReportByDetectName_raw rows, adding a required resourceGroupName column to the
 * HipsReport columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsReportByDetectName_raw")]
    public sealed class HipsReportByDetectName : HipsReport
    {
        [Column("resourceGroupName"), NotNull]
        public string ResourceGroupName { get; set; }
    }
}
