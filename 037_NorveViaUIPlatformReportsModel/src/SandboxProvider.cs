/*
 * Reads many kinds of sandbox report rows, plus IOC profile and IOC scanner rows whose TaskId is
 * 20, from one database connection and turns each row into a flat SandboxMergedEvent. GetItemsList
 * builds one sequence per report type through the Items helper, pairing each type with its From
 * overload. It then concatenates the sequences in memory and sorts them by TimeStamp. Each From
 * overload copies only the fields its source type carries and stamps a SandboxEventType; several
 * start from a shared mapping (CreateMergedEvent, the ObjectQuarantineReport overload or the
 * profile overload) and then add extra fields. GetItems hands the result to the base class as an
 * in-memory queryable.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.IOC;
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;
using NorveVia.UI.Platform.Reports.Model.Kes.Sandbox;
using LinqToDB;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Every SandboxMergedEvent built here is sparse: any property a source type has no counterpart
    /// for is left as SandboxMergedEvent initialises it, so code reading these events should check
    /// EventType before relying on a field such as Sha256, RequestUri or VerdictName.
    /// </summary>
    public sealed class SandboxProvider : DbItemsProvider<SandboxMergedEvent>
    {
        /// <summary>
        /// Only forwards the database location to the base provider; this class declares no fields
        /// of its own.
        /// </summary>
        public SandboxProvider(string dbLocation) : base(dbLocation)
        {
        }

        /// <summary>
        /// AsQueryable wraps an in-memory sequence, so any Where, OrderBy or paging a caller adds
        /// afterwards runs over already-mapped objects in the process rather than being translated
        /// into SQL.
        /// </summary>
        protected override IQueryable<SandboxMergedEvent> GetItems(DataConnection db)
            => GetItemsList(db).AsQueryable();

        /// <summary>
        /// Builds the merged timeline in two stages: one source per report type, then a single
        /// concatenation and sort. An empty table simply contributes no events, but Concat throws
        /// ArgumentNullException on a null source, so every source must be a sequence even when it
        /// is empty.
        /// </summary>
        private IEnumerable<SandboxMergedEvent> GetItemsList(DataConnection db)
        {
            // Each Items call takes the report type as its type argument and the From method
            // group, which the compiler resolves to the overload whose parameter fits the delegate
            // Items expects. Adding a new report type therefore needs three things: a matching
            // From overload, a line here and a Concat below.
            var profileReport = Items<SandboxProfileReport>(db, From);
            var objectQuarantineSuccessReport = Items<SandboxObjectQuarantineSuccessReport>(db, From);
            var objectQuarantineFailReport = Items<SandboxObjectQuarantineFailReport>(db, From);
            var requestReport = Items<SandboxRequestReport>(db, From);
            var internalError = Items<SandboxInternalErrorReport>(db, From);
            var resultByCaches = Items<SandboxResultByCacheReport>(db, From);
            var localCachePurgedReports = Items<SandboxLocalCachePurgedReport>(db, From);
            var taskSubmitSucceededReports = Items<SandboxTaskSubmitSucceededReport>(db, From);
            var taskSubmitFailedReports = Items<SandboxTaskSubmitFailedReport>(db, From);
            var queueSizeExceededReports = Items<SandboxQueueSizeExceededReport>(db, From);
            var wrongCertificateReports = Items<SandboxWrongCertificateReport>(db, From);
            var nodeUnavailableReports = Items<SandboxNodeUnavailableReport>(db, From);
            var threatsDetectedReports = Items<SandboxThreatsDetectedReport>(db, From);
            var threatsNotDetectedReports = Items<SandboxThreatsNotDetectedReport>(db, From);
            var processingErrorReports = Items<SandboxProcessingErrorReport>(db, From);
            var saturationErrorReports = Items<SandboxSaturationErrorReport>(db, From);
            var objectQuarantineDeleteReports = Items<SandboxObjectQuarantineDeleteReport>(db, From);
            var licenseViolationReports = Items<SandboxLicenseViolationReport>(db, From);
            var objectQuarantineDeleteOnRebootReports = Items<SandboxObjectQuarantineDeleteOnRebootReport>(db, From);
            var sandboxObjectPreprocessCanceledReports = Items<NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxObjectPreprocessCanceledReport>(db, From);
            var sandboxManualScanTaskSubmitSucceededReports = Items<NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxManualScanTaskSubmitSucceededReport>(db, From);
            var sandboxManualScanTaskSubmitFailedReports = Items<NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxManualScanTaskSubmitFailedReport>(db, From);
            var sandboxClientCertificateRejectedReports = Items<SandboxClientCertificateRejectedReport>(db, From);
            var sandboxClientCertificateConversionFailedReports = Items<SandboxClientCertificateConversionFailedReport>(db, From);
            // Both IOC tables are queried directly rather than through Items. The Where casts
            // TaskId to uint and keeps only rows equal to 20, so a row with TaskId 20 becomes an
            // event and a row with any other value is dropped. Each kept row is then mapped by its
            // IOC-specific From overload.
            var iocProfileReportEvents = db.GetTable<NorveVia.UI.Platform.Reports.Model.IOC.IocProfileReport>().Where(i => (uint)i.TaskId == 20u).Select(i => From(i));
            var iocScannerReportEvents = db.GetTable<NorveVia.UI.Platform.Reports.Model.IOC.IocScannerReport>().Where(i => (uint)i.TaskId == 20u).Select(i => From((i)));

            // AsEnumerable moves the work into memory, so the Concat chain and the OrderBy on
            // TimeStamp run in the process rather than in one SQL query. OrderBy is a stable sort,
            // so events with equal TimeStamp keep the order of this chain: a profile event and a
            // quarantine event at the same instant come out profile first. Reordering the Concat
            // calls changes how ties are ordered but not which events appear.
            return profileReport
                .AsEnumerable()
                .Concat(iocProfileReportEvents)
                .Concat(iocScannerReportEvents)
                .Concat(objectQuarantineSuccessReport)
                .Concat(objectQuarantineFailReport)
                .Concat(requestReport)
                .Concat(internalError)
                .Concat(resultByCaches)
                .Concat(localCachePurgedReports)
                .Concat(taskSubmitSucceededReports)
                .Concat(taskSubmitFailedReports)
                .Concat(queueSizeExceededReports)
                .Concat(wrongCertificateReports)
                .Concat(nodeUnavailableReports)
                .Concat(threatsDetectedReports)
                .Concat(threatsNotDetectedReports)
                .Concat(processingErrorReports)
                .Concat(saturationErrorReports)
                .Concat(objectQuarantineDeleteReports)
                .Concat(objectQuarantineDeleteOnRebootReports)
                .Concat(licenseViolationReports)
                .Concat(sandboxObjectPreprocessCanceledReports)
                .Concat(sandboxManualScanTaskSubmitSucceededReports)
                .Concat(sandboxManualScanTaskSubmitFailedReports)
                .Concat(sandboxClientCertificateRejectedReports)
                .Concat(sandboxClientCertificateConversionFailedReports)
                .OrderBy(e => e.TimeStamp);
        }

        /// <summary>
        /// Maps profile reports, including IOC profile rows that arrive through the next overload.
        /// Copies the application, session, error, verdict and decision fields and always tags the
        /// event Profile; TaskName is not set here.
        /// </summary>
        private SandboxMergedEvent From(BaseAvProfileReportEvent reportEvent)
        {
            return new SandboxMergedEvent
            {
                ApplicationDirectory = reportEvent.ApplicationDirectory,
                ApplicationName = reportEvent.ApplicationName,
                SessionId = reportEvent.SessionId,
                Error = reportEvent.Error,
                Verdict = reportEvent.Verdict,
                DecisionReason = reportEvent.DecisionReason,
                Severity = reportEvent.Severity,
                TaskGroup = reportEvent.TaskGroup,
                TaskId = reportEvent.TaskId,
                TimeStamp = reportEvent.TimeStamp,
                UserName = reportEvent.UserName,
                UserType = reportEvent.UserType,
                EventId = reportEvent.EventId,
                EventType = SandboxEventType.Profile
            };
        }

        /// <summary>
        /// The cast is what selects the BaseAvProfileReportEvent overload; without it, overload
        /// resolution would pick this same method and recurse until the stack overflows. The result
        /// keeps EventType Profile, so IOC profile rows appear as profile events and differ only by
        /// TaskName, taken from TaskDescription.
        /// </summary>
        private SandboxMergedEvent From(IocProfileReport reportEvent)
        {
            var profileReportEvent = From((BaseAvProfileReportEvent)reportEvent);
            profileReportEvent.TaskName = reportEvent.TaskDescription;
            return profileReportEvent;
        }

        /// <summary>
        /// Builds the event from scratch rather than through the profile mapping, so application,
        /// verdict, error and object fields stay unset. UserType is converted to UserOrigin by an
        /// explicit cast.
        /// </summary>
        private SandboxMergedEvent From(IocScannerReport reportEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = reportEvent.Severity,
                TaskGroup = reportEvent.TaskGroup,
                TaskId = reportEvent.TaskId,
                TimeStamp = reportEvent.TimeStamp,
                EventId = reportEvent.EventId,
                UserName = reportEvent.UserName,
                UserType = (UserOrigin)reportEvent.UserType,
                SessionId = reportEvent.SessionId,
                TaskName = reportEvent.TaskDescription,
                EventType = SandboxEventType.IocScan
            };
        }

        /// <summary>
        /// Reuses the shared quarantine mapping through the cast, which again avoids calling this
        /// overload recursively, then adds Error, the field that marks a failed quarantine.
        /// EventType stays Quarantine for both success and failure.
        /// </summary>
        private SandboxMergedEvent From(SandboxObjectQuarantineFailReport sandboxEvent)
        {
            var baseSandboxEvent = From((ObjectQuarantineReport)sandboxEvent);
            baseSandboxEvent.Error = sandboxEvent.Error;
            return baseSandboxEvent;
        }

        /// <summary>
        /// Common quarantine shape used by both outcome overloads: the base event fields, the user,
        /// FilePath stored in ObjectDirectory, both hashes and TaskName from TaskDescription,
        /// tagged Quarantine.
        /// </summary>
        private SandboxMergedEvent From(ObjectQuarantineReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                UserName = sandboxEvent.UserName,
                UserType = sandboxEvent.UserType,
                TaskName = sandboxEvent.TaskDescription,
                EventType = SandboxEventType.Quarantine
            };
        }

        /// <summary>
        /// Adds SkipResponseReason on top of the shared quarantine mapping; as in the failure case,
        /// the cast picks the shared overload instead of this one.
        /// </summary>
        private SandboxMergedEvent From(ObjectQuarantineSuccessReport sandboxEvent)
        {
            var baseSandboxEvent = From((ObjectQuarantineReport)sandboxEvent);
            baseSandboxEvent.SkipResponseReason = sandboxEvent.SkipResponseReason;
            return baseSandboxEvent;
        }

        /// <summary>
        /// Carries the object's path and hashes plus the user fields, but no TaskName, unlike the
        /// quarantine events.
        /// </summary>
        private SandboxMergedEvent From(SandboxRequestReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                UserName = sandboxEvent.UserName,
                UserType = sandboxEvent.UserType,
                EventType = SandboxEventType.SandboxRequestReport
            };
        }

        /// <summary>
        /// Keeps the request URI and description. The report's ErrorCode goes into
        /// InternalErrorCode, not into Error, which only the profile and failed-quarantine mappings
        /// fill.
        /// </summary>
        private SandboxMergedEvent From(SandboxInternalErrorReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                RequestUri = sandboxEvent.RequestUri,
                Description = sandboxEvent.Description,
                InternalErrorCode = sandboxEvent.ErrorCode,
                EventType = SandboxEventType.InternalError
            };
        }

        /// <summary>
        /// Same fields as the internal error mapping minus the error code, under its own event
        /// type.
        /// </summary>
        private SandboxMergedEvent From(SandboxLicenseViolationReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                RequestUri = sandboxEvent.RequestUri,
                Description = sandboxEvent.Description,
                EventType = SandboxEventType.LicenseVioaltion
            };
        }

        /// <summary>
        /// The cache's ScanResult text is stored in Description, so for ResultByCache events
        /// Description holds a scan result rather than an error text.
        /// </summary>
        private SandboxMergedEvent From(SandboxResultByCacheReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                UserName = sandboxEvent.UserName,
                UserType = sandboxEvent.UserType,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                Description = sandboxEvent.ScanResult,
                EventType = SandboxEventType.ResultByCache
            };
        }

        /// <summary>
        /// Purge events carry only the base fields: severity, task group, task id, time stamp and
        /// event id.
        /// </summary>
        private SandboxMergedEvent From(SandboxLocalCachePurgedReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                EventType = SandboxEventType.LocalCachePurge
            };
        }

        /// <summary>
        /// Records the submitted object by path and hashes, without user fields.
        /// </summary>
        private SandboxMergedEvent From(SandboxTaskSubmitSucceededReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                EventType = SandboxEventType.TaskSubmitSucceeded
            };
        }

        /// <summary>
        /// Keeps only Description, which may be null because that column is not marked NotNull.
        /// </summary>
        private SandboxMergedEvent From(SandboxTaskSubmitFailedReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                Description = sandboxEvent.Description,
                EventType = SandboxEventType.TaskSubmitFailed
            };
        }

        /// <summary>
        /// Copies the three multitask sizes and the multitasks path exactly as read; no comparison
        /// against the limit is made here.
        /// </summary>
        private SandboxMergedEvent From(SandboxQueueSizeExceededReport reportEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = reportEvent.Severity,
                TaskGroup = reportEvent.TaskGroup,
                TaskId = reportEvent.TaskId,
                TimeStamp = reportEvent.TimeStamp,
                EventId = reportEvent.EventId,
                MultitaskQueueSize = reportEvent.MultitaskQueueSize,
                MultitaskStorageSize = reportEvent.MultitaskStorageSize,
                MultitaskStorageSizeLimit = reportEvent.MultitaskStorageSizeLimit,
                SsbMultitasksPath = reportEvent.SsbMultitasksPath,
                EventType = SandboxEventType.QueueSizeExceeded
            };
        }

        /// <summary>
        /// Keeps both the client and the server certificate thumbprints; no object or user fields
        /// are set.
        /// </summary>
        private SandboxMergedEvent From(SandboxWrongCertificateReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ClientCertificateThumbprint = sandboxEvent.ClientCertificateThumbprint,
                ServerCertificateThumbprint = sandboxEvent.ServerCertificateThumbprint,
                EventType = SandboxEventType.WrongCertificate
            };
        }

        /// <summary>
        /// Shares the RequestUri and Description shape with the internal error, saturation and
        /// license mappings, tagged NodeUnavailable.
        /// </summary>
        private SandboxMergedEvent From(SandboxNodeUnavailableReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                RequestUri = sandboxEvent.RequestUri,
                Description = sandboxEvent.Description,
                EventType = SandboxEventType.NodeUnavailable
            };
        }

        /// <summary>
        /// The only mapping that fills the four verdict fields, alongside user, path and hashes;
        /// the danger, status and type values are copied in their own enum types without
        /// conversion.
        /// </summary>
        private SandboxMergedEvent From(SandboxThreatsDetectedReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                UserName = sandboxEvent.UserName,
                UserType = sandboxEvent.UserType,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                VerdictName = sandboxEvent.VerdictName,
                VerdictDanger = sandboxEvent.VerdictDanger,
                VerdictStatus = sandboxEvent.VerdictStatus,
                VerdictType = sandboxEvent.VerdictType,
                EventType = SandboxEventType.ThreatsDetected
            };
        }

        /// <summary>
        /// A result with no threat carries path and hashes only; verdict and user fields stay
        /// unset.
        /// </summary>
        private SandboxMergedEvent From(SandboxThreatsNotDetectedReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                EventType = SandboxEventType.ThreatsNotDetected
            };
        }

        /// <summary>
        /// Same path-and-hash shape as the not-detected case, tagged ProcessingError.
        /// </summary>
        private SandboxMergedEvent From(SandboxProcessingErrorReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                ObjectDirectory = sandboxEvent.FilePath,
                Sha256 = sandboxEvent.Sha256,
                Md5 = sandboxEvent.Md5,
                EventType = SandboxEventType.ProcessingError
            };
        }

        /// <summary>
        /// Uses the RequestUri and Description pair, like the node-unavailable mapping.
        /// </summary>
        private SandboxMergedEvent From(SandboxSaturationErrorReport sandboxEvent)
        {
            return new SandboxMergedEvent
            {
                Severity = sandboxEvent.Severity,
                TaskGroup = sandboxEvent.TaskGroup,
                TaskId = sandboxEvent.TaskId,
                TimeStamp = sandboxEvent.TimeStamp,
                EventId = sandboxEvent.EventId,
                RequestUri = sandboxEvent.RequestUri,
                Description = sandboxEvent.Description,
                EventType = SandboxEventType.SaturationError
            };
        }

        /// <summary>
        /// Starts from CreateMergedEvent for the base fields, then adds object, user, scan task
        /// type and Reason. The fully qualified parameter type matches the one used in the Items
        /// call above.
        /// </summary>
        private SandboxMergedEvent From(NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxObjectPreprocessCanceledReport sandboxEvent)
        {
            var baseEvent = CreateMergedEvent(sandboxEvent, SandboxEventType.ObjectPreprocessCanceled);
            baseEvent.ObjectDirectory = sandboxEvent.FilePath;
            baseEvent.Sha256 = sandboxEvent.Sha256;
            baseEvent.Md5 = sandboxEvent.Md5;
            baseEvent.ScanTaskType = sandboxEvent.ScanTaskType;
            baseEvent.UserName = sandboxEvent.UserName;
            baseEvent.UserType = sandboxEvent.UserType;
            baseEvent.Reason = sandboxEvent.Reason;
            return baseEvent;
        }

        /// <summary>
        /// Base fields plus the submitted object's path and hashes.
        /// </summary>
        private SandboxMergedEvent From(NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxManualScanTaskSubmitSucceededReport sandboxEvent)
        {
            var baseEvent = CreateMergedEvent(sandboxEvent, SandboxEventType.ManualScanTaskSubmitSucceeded);
            baseEvent.ObjectDirectory = sandboxEvent.FilePath;
            baseEvent.Sha256 = sandboxEvent.Sha256;
            baseEvent.Md5 = sandboxEvent.Md5;
            return baseEvent;
        }

        /// <summary>
        /// Base fields plus the failure Description.
        /// </summary>
        private SandboxMergedEvent From(NorveVia.UI.Platform.Reports.Model.Kes.Sandbox.SandboxManualScanTaskSubmitFailedReport sandboxEvent)
        {
            var baseEvent = CreateMergedEvent(sandboxEvent, SandboxEventType.ManualScanTaskSubmitFailed);
            baseEvent.Description = sandboxEvent.Description;
            return baseEvent;
        }

        /// <summary>
        /// Copies the report's Host and Port into HostName and PortNumber on top of the base
        /// fields.
        /// </summary>
        private SandboxMergedEvent From(SandboxClientCertificateRejectedReport sandboxEvent)
        {
            var baseEvent = CreateMergedEvent(sandboxEvent, SandboxEventType.ClientCertificateRejected);
            baseEvent.HostName = sandboxEvent.Host;
            baseEvent.PortNumber = sandboxEvent.Port;
            return baseEvent;
        }

        /// <summary>
        /// Carries only the base fields; the event type alone distinguishes this case.
        /// </summary>
        private SandboxMergedEvent From(SandboxClientCertificateConversionFailedReport sandboxEvent)
        {
            return CreateMergedEvent(sandboxEvent, SandboxEventType.ClientCertificateConversionFailed);
        }

        /// <summary>
        /// Shared starting point for the later overloads: copies severity, task group, task id,
        /// time stamp and event id from any BaseEvent and sets the given event type. The earlier
        /// overloads repeat these same assignments inline, so a change to the common fields has to
        /// be made in both places.
        /// </summary>
        private SandboxMergedEvent CreateMergedEvent(BaseEvent sandboxBaseEvent, SandboxEventType sandboxEventType)
            => new SandboxMergedEvent
            {
                Severity = sandboxBaseEvent.Severity,
                TaskGroup = sandboxBaseEvent.TaskGroup,
                TaskId = sandboxBaseEvent.TaskId,
                TimeStamp = sandboxBaseEvent.TimeStamp,
                EventId = sandboxBaseEvent.EventId,
                EventType = sandboxEventType
            };
    }
}
