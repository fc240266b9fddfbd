/*
 * Reads integrity-check events from two views and merges them into one sequence of
 * IntegrityCheckEvent objects. IntegrityCheckProvider queries the report view and the profile view
 * separately, passing each through the inherited CommonFilter. It projects every row into the
 * shared event type and tags it with Type, so callers can tell the two sources apart. The report
 * and profile mapping classes describe the view columns, while IntegrityCheckEvent has no table
 * attribute and only holds projected values. Any field a source lacks stays at its default.
 */
using System.Linq;
using LinqToDB;

namespace NorveVia.UI.Platform.Reports.Model.IntegrityCheck
{
    /// <summary>
    /// Verdict and DecisionReason are filled only for profile rows, and ModuleType, ModuleName,
    /// ModuleDirectory and ModuleDescription only for report rows.
    /// </summary>
    public sealed class IntegrityCheckEvent : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        public string ApplicationName { get; set; }
        public string ApplicationDirectory { get; set; }
        public NorveVia.UI.Platform.Reports.Model.IntegrityCheck.ObjType ModuleType { get; set; }
        public string ModuleName { get; set; }
        public string ModuleDirectory { get; set; }
        public string ModuleDescription { get; set; }
        public int Error { get; set; }
        public NorveVia.UI.Platform.Reports.Model.IntegrityCheck.UserOrigin UserType { get; set; }
        public string UserName { get; set; }
        public NorveVia.UI.Platform.Reports.Model.Common.Verdict Verdict { get; set; }
        public int SessionId { get; set; }
        public NorveVia.UI.Platform.Reports.Model.Common.DecisionReason DecisionReason { get; set; }
        public NorveVia.UI.Platform.Reports.Model.IntegrityCheck.IntegrityCheckEventType Type { get; set; }
    }
    [LinqToDB.Mapping.TableAttribute("IntegrityCheckProfileReport_raw_View")]
    public sealed class IntegrityCheckProfileReport : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
    }
    public sealed class IntegrityCheckProvider : NorveVia.UI.Platform.Reports.Model.DbItemsProvider<NorveVia.UI.Platform.Reports.Model.IntegrityCheck.IntegrityCheckEvent>
    {
        /// <summary>
        /// dbLocation is passed unchanged to the base provider.
        /// </summary>
        public IntegrityCheckProvider(string dbLocation) : base(dbLocation) { }
        protected override System.Linq.IQueryable<NorveVia.UI.Platform.Reports.Model.IntegrityCheck.IntegrityCheckEvent> GetItems(LinqToDB.Data.DataConnection db)
        {
            // Filters the report view with the inherited CommonFilter before projection, so both
            // sources go through the same filtering.
            var reportRows = CommonFilter(db.GetTable<IntegrityCheckReport>());
            var reportEvents = reportRows.Select(row => new IntegrityCheckEvent
            {
                EventId = row.EventId,
                ApplicationName = row.ApplicationName,
                ApplicationDirectory = row.ApplicationDirectory,
                ModuleType = row.ModuleType,
                ModuleName = row.ModuleName,
                ModuleDirectory = row.ModuleDirectory,
                ModuleDescription = row.ModuleDescription,
                Error = row.Error,
                UserName = row.UserName,
                UserType = row.UserType,
                SessionId = row.SessionId,
                Severity = row.Severity,
                TaskGroup = row.TaskGroup,
                TaskId = row.TaskId,
                TimeStamp = row.TimeStamp,
                Type = IntegrityCheckEventType.Report
            });
            var profileRows = CommonFilter(db.GetTable<IntegrityCheckProfileReport>());
            // Profile rows bring Verdict and DecisionReason but no module fields, so the module
            // properties of these events keep their defaults. The explicit cast converts the
            // profile row's user type value to this namespace's UserOrigin.
            var profileEvents = profileRows.Select(row => new IntegrityCheckEvent
            {
                EventId = row.EventId,
                UserName = row.UserName,
                UserType = (UserOrigin)row.UserType,
                SessionId = row.SessionId,
                Error = row.Error,
                Verdict = row.Verdict,
                DecisionReason = row.DecisionReason,
                ApplicationDirectory = row.ApplicationDirectory,
                ApplicationName = row.ApplicationName,
                Severity = row.Severity,
                TaskGroup = row.TaskGroup,
                TaskId = row.TaskId,
                TimeStamp = row.TimeStamp,
                Type = IntegrityCheckEventType.Profile
            });
            // AsEnumerable makes Concat run in LINQ to Objects. The two queries therefore run
            // separately against the database, and their results are appended in memory, reports
            // first and then profiles. AsQueryable only wraps that in-memory sequence, so any
            // filter or sort a caller adds later also runs in memory, not as SQL.
            return reportEvents.AsEnumerable().Concat(profileEvents).AsQueryable();
        }
    }
    /// <summary>
    /// Maps the report view. Every column is marked NotNull, and dotted names such as "module.type"
    /// are the literal view column names.
    /// </summary>
    [LinqToDB.Mapping.TableAttribute("IntegrityCheckReport_raw_View")]
    public sealed class IntegrityCheckReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("applicationName")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string ApplicationName { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("applicationDirectory")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string ApplicationDirectory { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("module.type")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public NorveVia.UI.Platform.Reports.Model.IntegrityCheck.ObjType ModuleType { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("module.name")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string ModuleName { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("module.directory")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string ModuleDirectory { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("module.description")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string ModuleDescription { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("error")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public int Error { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("user.type")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public NorveVia.UI.Platform.Reports.Model.IntegrityCheck.UserOrigin UserType { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("user.name")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string UserName { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("sessionId")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public int SessionId { get; set; }
    }
}
