/*
 * Presents one scan report entry as localized text columns for a report grid. The wrapped union
 * may carry a per-object TaskReport, a TaskProfileReport or an OdsScanTaskFinishedReport, and most
 * properties read whichever of these is set, trying them in that order through null-coalescing and
 * falling back to an empty string, null or zero. GetDescriptionInternal picks the set of
 * properties that describe the event from whichever part is present.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Reports.Model
{
   [ColumnOrder("TimestampDate", "Object", "Result", "Name", "ResultName", "DecisionReason", "ObjectType", "ObjectPath", "ObjectName", "ResultDescription", "ResultType", "ResultThreatLevel", "ResultPrecision", "User", "UserType")]
   [LocalizationDefaultScope("Report_headers")]
   public class LocalizedScanEvent : LocalizedKisEvent<ScanTaskReportUnion>, ILocalizedProfileSettingsEvent, ILocalizedProfileEvent
   {
      [Ignored]
      public int SessionId => SourceEvent.TaskReport?.SessionId ?? SourceEvent.TaskProfileReport?.SessionId ?? SourceEvent.OdsScanTaskFinishedReport?.SessionId ?? 0;

      /// <summary>
      /// Empty when there is no TaskReport or it has no object name; otherwise the ObjectPath and
      /// ObjectName properties below are combined.
      /// </summary>
      public string @Object => SourceEvent.TaskReport?.ObjectName == null ? "" : LongPath.Combine(ObjectPath, ObjectName);

      /// <summary>
      /// Built by LocalizeVerdict from the task and profile verdicts.
      /// </summary>
      public string Result => LocalizeVerdict();

      public string ResultName => SourceEvent.TaskReport?.ResultName;

      /// <summary>
      /// The task report's decision reason wins over the profile report's; the finished-scan report
      /// contributes none.
      /// </summary>
      public string DecisionReason => LocalizeToDecisionReason(SourceEvent.TaskReport?.ResultDecisionReason ?? SourceEvent.TaskProfileReport?.DecisionReason);


      [Hidden]
      public string ObjectType => SourceEvent.TaskReport == null ? "" : LocalizeEnum<ObjType>(ReportLocFiles.DetailedReportsUpdaterFile, SourceEvent.TaskReport.ObjectType);

      [Hidden]
      public string ObjectPath => SourceEvent.TaskReport?.ObjectDirectory;

      [Hidden]
      public string ObjectName => SourceEvent.TaskReport?.ObjectName;

      [Hidden]
      public string ResultDescription => LocalizeToResultDescription(SourceEvent.TaskReport?.Verdict);

      [Hidden]
      public string ResultType => LocalizeDetectType(SourceEvent.TaskReport?.ResultType);

      [Hidden]
      public string ResultThreatLevel => LocalizeToResultThreatLevel(SourceEvent.TaskReport?.ResultDanger);

      [Hidden]
      public string ResultPrecision => LocalizeToResultPrecision(SourceEvent.TaskReport?.ResultStatus);

      [Hidden]
      public string User => SourceEvent.TaskReport?.UserName ?? SourceEvent.TaskProfileReport?.UserName ?? SourceEvent.OdsScanTaskFinishedReport?.UserName ?? "";

      [Hidden]
      public string UserType => LocalizeToUserType(SourceEvent.TaskReport?.UserType,
          SourceEvent.TaskProfileReport?.UserType,
          SourceEvent.OdsScanTaskFinishedReport?.UserType);

      [Ignored]
      public string ApplicationName => SourceEvent.TaskProfileReport?.ApplicationName ?? SourceEvent.OdsScanTaskFinishedReport?.ApplicationName;

      [Ignored]
      public string ApplicationPath => SourceEvent.TaskProfileReport?.ApplicationDirectory ?? SourceEvent.OdsScanTaskFinishedReport?.ApplicationDirectory;

      [Ignored]
      public string Component => LocalizeTaskId(SourceEvent.TaskReport?.TaskId ?? SourceEvent.TaskProfileReport?.TaskId
          ?? SourceEvent.OdsScanTaskFinishedReport?.TaskId);

      [Ignored]
      public string Error => LocalizeSystemError(SourceEvent.TaskProfileReport?.Error);

      [Ignored]
      public string Settings => GetSettings();

      [Ignored]
      public string ObjectHash => LocalizeHash(SourceEvent.TaskReport?.ObjectHash);

      [Ignored]
      public string ObjectHashMd5 => LocalizeHash(SourceEvent.TaskReport?.ObjectHashMd5);

      [Ignored]
      public string BasesRevisionTime => LocalizeUnixDate(SourceEvent.TaskReport?.BaseRecordRevision);

      [Ignored]
      public string AvComponentMode => LocalizeAvComponentModeIfNecessary(SourceEvent.TaskReport?.IsNotifyOnly);

      #region OdsScanTaskFinished

      /// <summary>
      /// These counters come only from the finished-scan report, so for the other event kinds each
      /// one passes null to LocInt.
      /// </summary>
      [Ignored]
      public string ThreatsDetected => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsDetected);

      [Ignored]
      public string ThreatsNotDisinfected => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsNotDisinfected);

      [Ignored]
      public string ThreatsDisinfected => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsDisinfected);

      [Ignored]
      public string ThreatsDeleted => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsDeleted);

      [Ignored]
      public string ThreatsQuarantined => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsQuarantined);

      [Ignored]
      public string ThreatsProcessed => LocInt(SourceEvent.OdsScanTaskFinishedReport?.ThreatsProcessed);

      [Ignored]
      public string FilesScanned => LocInt(SourceEvent.OdsScanTaskFinishedReport?.FilesScanned);

      #endregion

      protected override IEnumerable<string> GetDescriptionInternal()
      {
         // The profile check comes first, so an event carrying both a profile and a task report is
         // described by the profile fields.
         if (SourceEvent.TaskProfileReport != null)
         {
            return this.GetProfileDescriptionFields();
         }
         else if (SourceEvent.TaskReport != null)
         {
            // A per-object detection is described by its user, verdict and threat classification,
            // then the object's identity, hashes, decision reason, bases revision and component
            // mode, in this order.
            return new[]
            {
               nameof(Name),
               nameof(User),
               nameof(UserType),
               nameof(Component),
               nameof(Result),
               nameof(ResultDescription),
               nameof(ResultType),
               nameof(ResultName),
               nameof(ResultPrecision),
               nameof(ResultThreatLevel),
               nameof(ObjectType),
               nameof(ObjectName),
               nameof(ObjectPath),
               nameof(ObjectHash),
               nameof(ObjectHashMd5),
               nameof(DecisionReason),
               nameof(BasesRevisionTime),
               nameof(AvComponentMode)
            };
         }

         // Reached when neither a profile nor a task report is present, as for a finished-scan
         // summary, which is described by application, user, component and the scan counters.
         return new[]
         {
            nameof(Name),
            nameof(ApplicationName),
            nameof(ApplicationPath),
            nameof(User),
            nameof(UserType),
            nameof(Component),
            nameof(FilesScanned),
            nameof(ThreatsDetected),
            nameof(ThreatsProcessed),
            nameof(ThreatsNotDisinfected),
            nameof(ThreatsDisinfected),
            nameof(ThreatsDeleted),
            nameof(ThreatsQuarantined)
         };
      }

      private string LocalizeVerdict()
      {
         // Only the task and profile reports carry a verdict, so a finished-scan event passes two
         // nulls.
         return LocalizeToVerdict(SourceEvent.TaskReport?.Verdict, SourceEvent.TaskProfileReport?.Verdict);
      }
   }
}
