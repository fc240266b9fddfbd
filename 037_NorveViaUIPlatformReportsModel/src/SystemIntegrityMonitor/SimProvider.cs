/*
 * Builds one queryable list of SimEvent records from twenty-two system integrity monitor report
 * views in the database at the location given to the constructor. GetItems asks the base
 * provider's Items helper for each row type in turn and passes the From method group, so the
 * overload for that type converts each row. The results are then joined end to end in memory. Each
 * From overload copies the shared event fields, the columns its report carries and a fixed
 * SimEventType, and leaves every other SimEvent field at its default.
 */
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Kes.SystemIntegrityMonitor;
using LinqToDB;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    /// <summary>
    /// The database location goes straight to DbItemsProvider; this class adds the GetItems
    /// override and the From conversions.
    /// </summary>
    public sealed class SimProvider : DbItemsProvider<SimEvent>
    {
        public SimProvider(string dbLocation)
            : base(dbLocation)
        {
        }

        protected override IQueryable<SimEvent> GetItems(DataConnection db)
        {
            // Each call passes the From method group, and the compiler binds the overload whose
            // parameter fits the report type. The five profile row types have no overload of their
            // own, so they all bind to the BaseAvProfileReportEvent one.
            IQueryable<SimEvent> profileItems = Items<SimProfileReport>(db, From);
            IQueryable<SimEvent> onAccessProfileItems = Items<SimOnAccessProfileReport>(db, From);
            IQueryable<SimEvent> onDemandProfileItems = Items<SimOnDemandProfileReport>(db, From);
            IQueryable<SimEvent> aggregationStartItems = Items<SimAggregationStartReport>(db, From);
            IQueryable<SimEvent> aggregationStartForBlockedOperationsItems = Items<SimAggregationStartedForBlockedOperationsReport>(db, From);
            IQueryable<SimEvent> aggregationEndItems = Items<SimAggregationEndReport>(db, From);
            IQueryable<SimEvent> createSnapshotProfileItems = Items<SimCreateSnapshotProfileReport>(db, From);
            IQueryable<SimEvent> resetStatusProfileItems = Items<SimResetStatusProfileReport>(db, From);
            IQueryable<SimEvent> fileChangedItems = Items<SimFileChangedReport>(db, From);
            IQueryable<SimEvent> fileChangeBlockedItems = Items<SimFileChangeBlockedReport>(db, From);
            IQueryable<SimEvent> registryChangedItems = Items<SimRegistryChangedReport>(db, From);
            IQueryable<SimEvent> registryChangeBlockedItems = Items<SimRegistryChangeBlockedReport>(db, From);
            IQueryable<SimEvent> deviceChangedItems = Items<SimDeviceChangedReport>(db, From);
            IQueryable<SimEvent> notFoundObjectsItems = Items<SimNotFoundObjectsReport>(db, From);
            IQueryable<SimEvent> snapshotCreatedItems = Items<SimSnapshotCreatedReport>(db, From);
            IQueryable<SimEvent> snapshotUpdateItems = Items<SimSnapshotUpdatedReport>(db, From);
            IQueryable<SimEvent> unresolvedUserNameItems = Items<SimUnresolvedUserNameReport>(db, From);
            IQueryable<SimEvent> auditModeItems = Items<SimAuditModeOperationReport>(db, From);
            IQueryable<SimEvent> trustedUserItems = Items<SimTrustedUserOperationReport>(db, From);
            IQueryable<SimEvent> kscEventsLimitReachedItems = Items<SimKscEventsLimitReachedReport>(db, From);
            IQueryable<SimEvent> appearedInScopeChangedItems = Items<SimAppearedInScopeChangedReport>(db, From);
            IQueryable<SimEvent> disappearedFromScopeChangedItems = Items<SimDisappearedFromScopeChangedReport>(db, From);
            // AsEnumerable switches to LINQ to Objects, so the Concat calls run in memory rather
            // than as one SQL UNION. When the result is enumerated, each report query runs
            // separately in the order listed. Rows come out grouped by report type, not by time,
            // and duplicates are kept. AsQueryable then wraps that in-memory sequence, so any
            // Where or OrderBy a caller adds is evaluated over all rows in memory, not in the
            // database.
            return profileItems.AsEnumerable()
                .Concat(onAccessProfileItems)
                .Concat(onDemandProfileItems)
                .Concat(aggregationStartItems)
                .Concat(aggregationStartForBlockedOperationsItems)
                .Concat(aggregationEndItems)
                .Concat(createSnapshotProfileItems)
                .Concat(resetStatusProfileItems)
                .Concat(fileChangedItems)
                .Concat(fileChangeBlockedItems)
                .Concat(registryChangedItems)
                .Concat(registryChangeBlockedItems)
                .Concat(deviceChangedItems)
                .Concat(notFoundObjectsItems)
                .Concat(snapshotCreatedItems)
                .Concat(snapshotUpdateItems)
                .Concat(unresolvedUserNameItems)
                .Concat(auditModeItems)
                .Concat(trustedUserItems)
                .Concat(kscEventsLimitReachedItems)
                .Concat(appearedInScopeChangedItems)
                .Concat(disappearedFromScopeChangedItems)
                .AsQueryable();
        }

        /// <summary>
        /// Used for all five profile row types (plain, on-access, on-demand, create-snapshot and
        /// reset-status), so every one becomes EventType Profile and the source view is not
        /// recorded. It is the only overload that copies the application, session, error, verdict
        /// and decision fields.
        /// </summary>
        private SimEvent From(Common.Av.BaseAvProfileReportEvent simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            ApplicationDirectory = simReport.ApplicationDirectory,
            ApplicationName = simReport.ApplicationName,
            SessionId = simReport.SessionId,
            Error = simReport.Error,
            Verdict = simReport.Verdict,
            DecisionReason = simReport.DecisionReason,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            EventType = SimEventType.Profile
        };

        /// <summary>
        /// Copies the user, rule, file, process and both hash fields. This is the only overload
        /// that fills Md5 and Sha256, so they stay null for every other event type.
        /// </summary>
        private SimEvent From(SimFileChangedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            FileName = simReport.FileName,
            RuleName = simReport.RuleName,
            Md5 = simReport.Md5,
            Sha256 = simReport.Sha256,
            ProcessName = simReport.ProcessName,
            EventType = SimEventType.FileChanged
        };

        /// <summary>
        /// Same fields as the file-changed mapping minus the process name and hashes, which this
        /// report does not have, so those stay null.
        /// </summary>
        private SimEvent From(SimFileChangeBlockedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            FileName = simReport.FileName,
            RuleName = simReport.RuleName,
            EventType = SimEventType.FileChangeBlocked
        };

        /// <summary>
        /// Copies the registry key and value names together with the user, modification and rule
        /// fields; FileName and ProcessName stay null.
        /// </summary>
        private SimEvent From(SimRegistryChangedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            RuleName = simReport.RuleName,
            RegistryKeyName = simReport.RegistryKeyName,
            RegistryValueName = simReport.RegistryValueName,
            EventType = SimEventType.RegistryChanged
        };

        /// <summary>
        /// Identical in shape to the RegistryChanged mapping. Only EventType differs, so it is what
        /// a consumer must check to tell these two reports apart.
        /// </summary>
        private SimEvent From(SimRegistryChangeBlockedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            RuleName = simReport.RuleName,
            RegistryKeyName = simReport.RegistryKeyName,
            RegistryValueName = simReport.RegistryValueName,
            EventType = SimEventType.RegistryChangeBlocked
        };

        /// <summary>
        /// Copies both the file and the registry columns, because the audit-mode row carries each
        /// of them, plus the process name, which may be null.
        /// </summary>
        private SimEvent From(SimAuditModeOperationReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            FileName = simReport.FileName,
            RegistryKeyName = simReport.RegistryKeyName,
            RegistryValueName = simReport.RegistryValueName,
            RuleName = simReport.RuleName,
            ProcessName = simReport.ProcessName,
            EventType = SimEventType.AuditModeOperation
        };

        /// <summary>
        /// Same field set as the audit-mode mapping; only EventType TrustedUserOperation
        /// distinguishes the results.
        /// </summary>
        private SimEvent From(SimTrustedUserOperationReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            UserName = simReport.UserName,
            UserType = simReport.UserType,
            ModificationType = simReport.ModificationType,
            FileName = simReport.FileName,
            RegistryKeyName = simReport.RegistryKeyName,
            RegistryValueName = simReport.RegistryValueName,
            RuleName = simReport.RuleName,
            ProcessName = simReport.ProcessName,
            EventType = SimEventType.TrustedUserOperation
        };

        /// <summary>
        /// The only overload that sets DeviceName and DeviceType; no user, rule or file fields are
        /// copied.
        /// </summary>
        private SimEvent From(SimDeviceChangedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            DeviceName = simReport.DeviceName,
            DeviceType = simReport.DeviceType,
            EventType = SimEventType.DeviceChanged
        };

        /// <summary>
        /// Copies the aggregation type and object name with the shared event fields.
        /// </summary>
        private SimEvent From(SimAggregationStartReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            AggregationType = simReport.AggregationType,
            ObjectName = simReport.ObjectName,
            EventType = SimEventType.AggregationStart
        };

        /// <summary>
        /// Identical to the aggregation-start mapping, including EventType AggregationStart. After
        /// conversion, these rows cannot be told apart from ordinary aggregation-start events by
        /// EventType or by any other field set here.
        /// </summary>
        private SimEvent From(SimAggregationStartedForBlockedOperationsReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            AggregationType = simReport.AggregationType,
            ObjectName = simReport.ObjectName,
            EventType = SimEventType.AggregationStart
        };

        /// <summary>
        /// Copies the rule, object name, modifications count and the two Int64 aggregation time
        /// values. AggregationType is not set, so it stays null on end events.
        /// </summary>
        private SimEvent From(SimAggregationEndReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            RuleName = simReport.RuleName,
            ObjectName = simReport.ObjectName,
            ModificationsCount = simReport.ModificationsCount,
            AggregationStartTime = simReport.AggregationStartTime,
            LastAggregatedEventTime = simReport.LastAggregatedEventTime,
            EventType = SimEventType.AggregationEnd
        };

        /// <summary>
        /// NotFoundObjects is copied as the single string the view stores; it is not split here.
        /// </summary>
        private SimEvent From(SimNotFoundObjectsReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            RuleName = simReport.RuleName,
            NotFoundObjects = simReport.NotFoundObjects,
            EventType = SimEventType.NotFoundObject
        };

        /// <summary>
        /// The non-nullable UInt64 count widens implicitly to UInt64?. ChangedCount and
        /// DeletedCount stay null here, while the snapshot-updated mapping below fills all three
        /// counts.
        /// </summary>
        private SimEvent From(SimSnapshotCreatedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            CreatedCount = simReport.CreatedCount,
            EventType = SimEventType.SnapshotCreated
        };

        /// <summary>
        /// Fills the created, changed and deleted counts together.
        /// </summary>
        private SimEvent From(SimSnapshotUpdatedReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            CreatedCount = simReport.CreatedCount,
            ChangedCount = simReport.ChangedCount,
            DeletedCount = simReport.DeletedCount,
            EventType = SimEventType.SnapshotUpdated
        };

        /// <summary>
        /// The only overload that sets Login. No user name or type is copied, so UserName and
        /// UserType keep their defaults.
        /// </summary>
        private SimEvent From(SimUnresolvedUserNameReport simReport) => new SimEvent
        {
            Severity = simReport.Severity,
            TaskGroup = simReport.TaskGroup,
            TaskId = simReport.TaskId,
            TimeStamp = simReport.TimeStamp,
            EventId = simReport.EventId,
            Login = simReport.Login,
            EventType = SimEventType.UnresolvedUserName
        };

        /// <summary>
        /// Copies just the five shared event fields, so apart from EventType every report-specific
        /// field is left at its default.
        /// </summary>
        private SimEvent From(SimKscEventsLimitReachedReport row) => new SimEvent
        {
            EventId = row.EventId,
            TimeStamp = row.TimeStamp,
            TaskGroup = row.TaskGroup,
            TaskId = row.TaskId,
            Severity = row.Severity,
            EventType = SimEventType.KscEventsLimitReached
        };

        /// <summary>
        /// Appeared and disappeared scope events carry the same rule name and AffectedIncludes
        /// string, so EventType is the only difference between the two mappings.
        /// </summary>
        private SimEvent From(SimAppearedInScopeChangedReport row) => new SimEvent
        {
            EventId = row.EventId,
            TimeStamp = row.TimeStamp,
            TaskGroup = row.TaskGroup,
            TaskId = row.TaskId,
            Severity = row.Severity,
            RuleName = row.RuleName,
            AffectedIncludes = row.AffectedIncludes,
            EventType = SimEventType.AppearedInScopeChanged
        };

        /// <summary>
        /// Mirror of the appeared-in-scope mapping, tagged DisappearedFromScopeChanged.
        /// </summary>
        private SimEvent From(SimDisappearedFromScopeChangedReport row) => new SimEvent
        {
            EventId = row.EventId,
            TimeStamp = row.TimeStamp,
            TaskGroup = row.TaskGroup,
            TaskId = row.TaskId,
            Severity = row.Severity,
            RuleName = row.RuleName,
            AffectedIncludes = row.AffectedIncludes,
            EventType = SimEventType.DisappearedFromScopeChanged
        };
    }
}
