/*
 * Turns a ThreatEvent into report-grid columns: Name, Object, ResultName, ObjectType and
 * ResultType, each read from the source event or localized from the DetailedReport scope. The Name
 * summary takes one of two paths. If the event has a ThreatStatus, it is a scan result: the
 * status, plus the detect type for cure errors, picks a header key, and the localized object type
 * is inserted into that header. Otherwise it is a rollback entry, and the rollback action and
 * object type pick the key. A status or action value that has no mapping throws
 * UnexpectedValueException.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    [ColumnOrder("TimestampDate", "Name", "Object", "ResultName", "ObjectType", "ResultType")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedThreatEvent : LocalizedEvent<ThreatEvent>
    {
        public string Name => GetEventSummary();
        /// <summary>
        /// Scan rows fill Object and rollback rows fill RollbackObject, so the fallback fills this
        /// column for both kinds of row.
        /// </summary>
        public string Object => SourceEvent.Object ?? SourceEvent.RollbackObject;
        public string ResultName => SourceEvent.ThreatName;
        public string ObjectType => GetObjectType();
        public string ResultType => GetDetectType();

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // These names match the property names above, in column order but without
            // TimestampDate.
            return new[] { "Name", "Object", "ResultName", "ObjectType", "ResultType" };
        }

        private string GetEventSummary()
        {
            // A null ThreatStatus is the only sign of a rollback row. That path reads
            // RollbackAction.Value and RollbackObjectType.Value, so both must be set or
            // InvalidOperationException is thrown.
            if (SourceEvent.ThreatStatus != null)
            {
                return GetObjectSummary();
            }

            return GetRollbackObjectSummary();
        }

        private string GetObjectSummary()
        {
            var headerType = GetHeaderType(
                SourceEvent.ThreatStatus.Value,
                SourceEvent.DetectType);

            var objectType = SourceEvent.ObjectType;

            // A null ObjectType concatenates as an empty string, so the key becomes plain
            // "InlineScanObject".
            var arguments = new Dictionary<string, object>
            {
                { "ObjectType", Localize("DetailedReport", "InlineScanObject" + objectType) }
            };

            return Localize("DetailedReport", headerType, arguments);
        }

        private string GetHeaderType(ThreatStatus threatStatus, DetectType? threatType)
        {
            // CureError is the one status whose key depends on the detect type: with
            // DetectType.Vulnerability it gives "VulnerabilityDetected", and with any other or
            // null detect type it gives "InfectedObjectCannotBeCured".
            var result = threatStatus switch
            {
                ThreatStatus.ScanCanceled => "InfectedObjectCheckCanceled",
                ThreatStatus.CureError => threatType == DetectType.Vulnerability
                    ? "VulnerabilityDetected"
                    : "InfectedObjectCannotBeCured",
                ThreatStatus.NotFound => "InfectedObjectDoesNotExistAnyMore",
                ThreatStatus.Cured => "InfectedObjectCured",
                ThreatStatus.Deleted => "InfectedObjectDeleted",
                ThreatStatus.Quarantined => "InfectedObjectQuarantined",
                ThreatStatus.DelQuarantined => "InfectedObjectWillBeProcessedAfterReboot",
                ThreatStatus.UserQuarantined => "ObjectQuarantinedByUser",
                ThreatStatus.AddToExclude => "InfectedObjectAddedToExclude",
                ThreatStatus.Terminated => "ThreatsProcessTerminated",
                ThreatStatus.UserQuarantinedClean => "ObjectQuarantinedByUserIsClean",
                ThreatStatus.FalseAlarm => "FalseAlarm",
                ThreatStatus.Clean => "ObjectIsClean",
                _ => throw new UnexpectedValueException(threatStatus)
            };

            return result;
        }

        private string GetHeaderType(RollbackAction rollbackAction, RollbackObjectType rollbackObjectType)
        {
            // Delete and Restore split on RegistryObject versus every other object type; Terminate
            // and Rename ignore the object type.
            var result = rollbackAction switch
            {
                RollbackAction.Delete => rollbackObjectType == RollbackObjectType.RegistryObject ? "ThreatRollbackRegistryObjectDeleted" : "ThreatRollbackFileDeleted",
                RollbackAction.Terminate => "ThreatRollbackProcessTerminated",
                RollbackAction.Rename => "ThreatRollbackFileRenamed",
                RollbackAction.Restore => rollbackObjectType == RollbackObjectType.RegistryObject ? "ThreatRollbackRegistryObjectRestored" : "ThreatRollbackFileRestored",
                _ => throw new UnexpectedValueException(rollbackAction)
            };

            return result;
        }

        private string GetRollbackObjectSummary()
        {
            var headerType = GetHeaderType(SourceEvent.RollbackAction.Value, SourceEvent.RollbackObjectType.Value);
            return Localize("DetailedReport", headerType);
        }

        private string GetObjectType()
        {
            // The column uses the "ScanObject" prefix, while the summary's inline argument uses
            // "InlineScanObject", so both key sets must exist in the DetailedReport resources.
            if (SourceEvent.ObjectType != null)
            { return Localize("DetailedReport", $"ScanObject{SourceEvent.ObjectType}"); }
            return Localize("DetailedReport", $"RollbackObject{SourceEvent.RollbackObjectType}");
        }

        private string GetDetectType()
        {
            return this.LocalizeEnum(ReportLocFiles.DetailedReportFile, "DetectType", SourceEvent.DetectType);
        }
    }
}
