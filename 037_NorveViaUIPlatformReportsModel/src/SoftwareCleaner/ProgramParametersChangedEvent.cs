/*
 * Maps rows of the ProgramParametersChangedReport_raw_View view to an event that adds a required
 * count of changed parameters to the inherited application event fields.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SoftwareCleaner
{
    [Table("ProgramParametersChangedReport_raw_View")]
    public sealed class ProgramParametersChangedEvent : ApplicationBaseEvent
    {
        /// <summary>
        /// Number of changed parameters
        /// </summary>
        [Column("numberOfChangedParameters"), NotNull]
        public int NumberOfChangedParameters { get; set; }
    }
}
