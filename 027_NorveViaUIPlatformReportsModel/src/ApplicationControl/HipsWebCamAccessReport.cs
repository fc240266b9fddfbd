/*
 * Maps the HipsWebCamAccessReport_raw_View view, adding a required appliesToAll flag to the
 * HipsReport columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsWebCamAccessReport_raw_View")]
    public sealed class HipsWebCamAccessReport : HipsReport
    {
        [Column("appliesToAll"), NotNull]
        public bool AppliesToAll { get; set; }
    }
}
