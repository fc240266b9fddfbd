/*
 * Merges two raw report views into one queryable sequence of SoftwareCleanerEvent rows.
 * SoftwareCleanerProvider filters each table with CommonFilter, projects each row into the shared
 * event shape, fills only the fields that its source has, and appends the second sequence after
 * the first. EventType reads the inherited EventId as the enum.
 */
using LinqToDB.Mapping;
using System;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.DoNotTrack;

namespace NorveVia.UI.Platform.Reports.Model.SoftwareCleaner
{
    public enum SoftwareCleanerEventType
    {
        /// <summary>
        /// EventType casts EventId directly, so an id other than 124 or 125 yields an unnamed enum
        /// value rather than an error.
        /// </summary>
        PupwareProgramParametersChanged = 124,
        PupwareUrlBlocked = 125
    }

    public sealed class SoftwareCleanerEvent : BaseEvent
    {
        public SoftwareCleanerEventType EventType => (SoftwareCleanerEventType) EventId;
        public string AppDirectory { get; set; }             // Binary dir
        public string AppName { get; set; }                  // Binary name
        /// <summary>
        /// Nullable because only rows from the parameters-changed view set it; URL-blocked rows
        /// leave it null.
        /// </summary>
        public int? NumberOfChangedParameters { get; set; }
        public string AppDescr { get; set; }                 // File Decription
        /// <summary>
        /// Set only for URL-blocked rows; null for parameters-changed rows.
        /// </summary>
        public string Domain { get; set; }
        public string ProductName { get; set; }              // Product name
        public string ProductVersion { get; set; }           // Product version
        public string Vendor { get; set; }                   // Vendor
        /// <summary>
        /// SoftwareCleanerProvider sets none of the fields from Action through Error, so they keep
        /// their default values in its output.
        /// </summary>
        public int Action { get; set; }
        public int Platform { get; set; }                    // DeviceType from RadarApi
        public int SnapshotId { get; set; }                  // Detection Credentials
        public int SessionId { get; set; }                   // Session ID
        public string UserName { get; set; }                 // User Name
        public UserOrigin UserType { get; set; }             // User Credentials Origin
        public Verdict Verdict { get; set; }                 // Detection Credentials Verdict
        public DecisionReason DecisionReason { get; set; }   // Essential Decision Reason
        public int Error { get; set; }                       // last error code
    }

    public sealed class SoftwareCleanerProvider : DbItemsProvider<SoftwareCleanerEvent>
    {
        public SoftwareCleanerProvider(string dbLocation) : base(dbLocation)
        {
        }

        protected override IQueryable<SoftwareCleanerEvent> GetItems(LinqToDB.Data.DataConnection db)
        {
            var report01 = CommonFilter(db.GetTable<ProgramParametersChangedEvent>());
            var report02 = CommonFilter(db.GetTable<PupwareUrlBlockedEventReport>());
            // AsEnumerable makes each query run separately, and the results are joined in memory
            // rather than combined into one SQL query. AsQueryable only wraps the combined
            // in-memory sequence, and rows from report01 come first.
            return report01.Select(row => new SoftwareCleanerEvent
            {
                TimeStamp = row.TimeStamp,
                Severity = row.Severity,
                EventId = row.EventId,
                AppDirectory = row.ApplicationDirectory,
                AppName = row.ApplicationName,
                NumberOfChangedParameters = row.NumberOfChangedParameters
            }).AsEnumerable().Concat(report02.Select(row => new SoftwareCleanerEvent
            {
                TimeStamp = row.TimeStamp,
                Severity = row.Severity,
                EventId = row.EventId,
                AppDirectory = row.ApplicationDirectory,
                AppName = row.ApplicationName,
                Domain = row.Domain
            })).AsQueryable();
        }
    }
}
