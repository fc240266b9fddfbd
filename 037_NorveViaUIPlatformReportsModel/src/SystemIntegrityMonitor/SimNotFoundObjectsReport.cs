/*
 * Row type for the not-found-objects view, holding a rule name and the not-found objects as one
 * string column, both NotNull.
 */
using System;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimNotFoundObjectsReport_raw_View")]
    public sealed class SimNotFoundObjectsReport : BaseEvent
    {
        [Column("ruleName"), NotNull]
        public String RuleName { get; set; }

        [Column("notFoundObjects"), NotNull]
        public String NotFoundObjects { get; set; }
    }
}
