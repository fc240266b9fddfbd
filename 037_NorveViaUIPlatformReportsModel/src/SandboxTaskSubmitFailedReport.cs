/*
 * Maps SandboxTaskSubmitFailedReport_raw rows, adding one description column.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxTaskSubmitFailedReport_raw")]
    public sealed class SandboxTaskSubmitFailedReport : BaseEvent
    {
        /// <summary>
        /// Lacks NotNull, so a null description is allowed.
        /// </summary>
        [Column("description")]
        public string Description { get; set; }
    }
}
