/*
 * Declares LinqToDB mappings for two raw tables: a profile report that adds a task description to
 * the inherited profile fields, and a scanner report with user, session and task description
 * columns.
 */
namespace NorveVia.UI.Platform.Reports.Model.IOC
{
    [LinqToDB.Mapping.TableAttribute("IocScannerProfileReport_raw")]
    public sealed class IocProfileReport : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("taskDescription")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string TaskDescription { get; set; }
    }
    [LinqToDB.Mapping.TableAttribute("IocScannerReport_raw")]
    public sealed class IocScannerReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        /// <summary>
        /// Dotted names such as "user.name" are the literal column names in the table, so renaming
        /// the property leaves the SQL column unchanged.
        /// </summary>
        [LinqToDB.Mapping.ColumnAttribute("user.name")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string UserName { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("user.type")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public NorveVia.UI.Platform.Reports.Model.IOC.UserOrigin UserType { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("sessionId")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public int SessionId { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("taskDescription")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string TaskDescription { get; set; }
    }
}
