/*
 * Turns an application-control event into localized text columns for the report grid, with the
 * column order fixed by the ColumnOrder attribute. Each getter localizes from SourceEvent on every
 * read, and several build on others: Result combines the description, type and name localizers,
 * and Name can embed ApplicationName. Action and ObjectVerdict pick special titles for self-start,
 * camera and audio events, and anything else falls back to the localized KisEventId. The report
 * Type chooses both the description field list and how DecisionReason is produced; unlisted types
 * throw.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common.Convertation;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [LocalizationDefaultScope("Report_headers")]
    [ColumnOrder(new[] {
        nameof(TimestampDate),
        nameof(Name),
        nameof(Application),
        nameof(ApplicationName),
        nameof(ApplicationPath),
        nameof(ApplicationPid),
        nameof(User),
        nameof(UserType),
        nameof(Action),
        nameof(Result),
        nameof(ResultDescription),
        nameof(ResultName),
        nameof(ResultType),
        nameof(ResultThreatLevel),
        nameof(ResultPrecision),
        nameof(ObjectName),
        nameof(ObjectPath),
        nameof(ObjectType),
        nameof(DecisionReason) })]
    public sealed class LocalizedApplicationControlEvent : LocalizedEvent<ApplicationControlEvent>, ILocalizedProfileEvent
    {
        // Resource keys in the HIPS parameters file, used by LocalizeHipsDecisionReason for
        // scan-named rows.
        private const string DetectedTextKey = "DetectedText";
        private const string AntivirusScanResultsTextKey = "AntivirusScanResultsText";

        public string Name => LocalizeToAppControlEventName();

        public string Application => LocalizeApplication(SourceEvent.ApplicationAppid, SourceEvent.ApplicationDescription);

        public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationAppid, SourceEvent.ApplicationName);

        public string ApplicationPath => LocalizeApplicationPath(SourceEvent.ApplicationAppid, SourceEvent.ApplicationDirectory);

        public string ApplicationPid => LocPid(SourceEvent.ApplicationPid);

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        public string Result => LocalizeToResultSummary();

        public string ResultDescription => LocalizeToResultDescription(SourceEvent.ObjectVerdict);

        public string ResultType => LocalizeToResultType();

        public string ResultName => LocalizeToResultName();

        public string ResultThreatLevel => LocalizeToResultThreatLevel(SourceEvent.ResultDanger);

        public string ResultPrecision => LocalizeToResultPrecision(SourceEvent.ResultStatus);

        public string Action => LocalizeToAction();

        public string ObjectType => LocalizeToObjectType(SourceEvent.ObjectType);

        public string ObjectPath => SourceEvent.ObjectDirectory;

        public string ObjectName => LocalizeToObjectSummary();

        public string DecisionReason => LocalizeHipsDecisionReason();

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string Hash => LocalizeHash(SourceEvent.ObjectHash);

        [Ignored]
        public string HashMd5 => LocalizeHash(SourceEvent.ObjectHashMd5);

        [Ignored]
        public string BasesRevisionTime => LocalizeUnixDate(SourceEvent.BasesRevisionTime);

        [Ignored]
        public string AvComponentMode => LocalizeAvComponentModeIfNecessary(SourceEvent.IsNotifyOnly);

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Profile reports reuse the shared profile field list. Every other type gets the fixed
            // detailed list, which also names [Ignored] properties such as Component, Hash and
            // AvComponentMode.
            return SourceEvent.Type == HipsReportType.Profile ?
                GetProfileDescriptionFields(this) :
                new[] {
                    "Name", "Component", "ResultDescription", "ResultType", "ResultName",
                    "ResultThreatLevel", "ObjectType", "ObjectPath", "ObjectName",
                    "DecisionReason", "BasesRevisionTime", "Hash", "HashMd5", "AvComponentMode" };
        }

        private string LocalizeToAppControlEventName()
        {
            // Only these three actions get special titles, and only for the verdicts listed. Any
            // other verdict, such as a self-start event that is not ConfirmedSafe, HighRisk or
            // Dangerous, falls through its switch to the generic event-id title at the end.
            if (SourceEvent.Action == EventAction.SelfstartOwnerTerminated)
            {
                switch (SourceEvent.ObjectVerdict)
                {
                    case Verdict.ConfirmedSafe:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "ApplicationSelfStartAllowed");
                    // For self-start, high-risk and dangerous verdicts share the same blocked
                    // title.
                    case Verdict.HighRisk:
                    case Verdict.Dangerous:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "ApplicationSelfStartBlocked");
                }
            }
            else if (SourceEvent.Action == EventAction.DeviceClassCameraAccess)
            {
                switch (SourceEvent.ObjectVerdict)
                {
                    case Verdict.ConfirmedSafe:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "WebCameraAccessAllowed");
                    case Verdict.HighRisk:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "WebCameraAccessBlocked");
                    // The Dangerous case uses a termination title and passes ApplicationName as a
                    // name/value pair for the resource text. This title therefore depends on the
                    // ApplicationName localizer.
                    case Verdict.Dangerous:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "WebCameraAccessBlockedTerminated", new[] { nameof(ApplicationName), ApplicationName });
                }
            }
            else if (SourceEvent.Action == EventAction.DeviceClassAudioAccess)
            {
                switch (SourceEvent.ObjectVerdict)
                {
                    case Verdict.ConfirmedSafe:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "AudioDeviceAccessAllowed");
                    case Verdict.HighRisk:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "AudioDeviceAccessBlocked");
                    case Verdict.Dangerous:
                        return Localize(ReportLocFiles.DetailedReportsAppControlFile, "AudioDeviceAccessBlockedTerminated", new[] { nameof(ApplicationName), ApplicationName });
                }
            }

            // Fallback for all other actions and verdicts: the event id localized as an enum from
            // the event-id file.
            return LocalizeEnum(ReportLocFiles.EventIdLocalizationFile, KisEventId);
        }

        private string LocalizeToObjectSummary()
        {
            // Executed or created files show the object name as an application group, localized if
            // the group file has an entry for it. All other actions show the corrected raw object
            // name.
            return SourceEvent.Action switch
            {
                EventAction.FileExec or
                EventAction.FileCreated => LocalizeApplicationGroupName(),
                _ => CorrectObjectName(SourceEvent.ObjectName)
            };
        }

        private string LocalizeApplicationGroupName()
        {
            return LocalizeGroupName(ReportLocFiles.AppGroupNameLocalizationFile, SourceEvent.ObjectName);
        }

        private string LocalizeResourceGroupName()
        {
            return LocalizeGroupName(ReportLocFiles.ResourceGroupLocalizationFile, SourceEvent.ResourceGroupName);
        }

        // Shared by the application and resource group lookups. A null or empty name is returned
        // unchanged, and a name with no entry in the given file is also returned as is, so the
        // cell shows the raw group name rather than nothing.
        private string LocalizeGroupName(ReportLocFiles scope, string? name)
        {
            if (!String.IsNullOrEmpty(name))
            {
                string? localized;
                if (TryLocalize(scope, name!, out localized))
                {
                    return localized;
                }
            }

            return name;
        }

        private string LocalizeToResultSummary()
        {
            // The three parts are localized first and passed in together with the raw ResultName,
            // ObjectType and ObjectVerdict. The summary builder therefore gets both the localized
            // result name and the original one.
            var verdict = LocalizeToResultDescription(SourceEvent.ObjectVerdict);
            var type = LocalizeToResultType();
            var name = LocalizeToResultName();
            return LocalizeBaseResultSummary(verdict, SourceEvent.ResultName, name, SourceEvent.ObjectType, SourceEvent.ObjectVerdict, type);
        }

        private string LocalizeToResultType()
        {
            // For HIPS ruleset backup notifications, the HIPS detect type is localized from its
            // own file, unless it is DTRegexp. DTRegexp, like every other event, goes through the
            // general detect-type localizer on ResultType.
            return SourceEvent.KisEventId switch
            {
                global::NorveVia.Platform.NativeInterop.Notifications.KisNotifications.HIPSRulesetBackup when SourceEvent.HipsResultType != RDetectType.DTRegexp
                    => LocalizeEnum(ReportLocFiles.HipsDetectTypeLocalizationFile, SourceEvent.HipsResultType),
                _ => LocalizeDetectType(SourceEvent.ResultType),
            };
        }

        private string LocalizeToResultName()
        {
            // Group-based detect types (file, registry, executable, access and data groups) report
            // the resource group name instead of the raw result name. A null detect type matches
            // none of them and keeps ResultName.
            return IsAccessDetected(SourceEvent.HipsResultType)
                ? LocalizeResourceGroupName()
                : SourceEvent.ResultName;
        }

        private bool IsAccessDetected(RDetectType? detectType)
        {
            return detectType == RDetectType.DTFileGrp
                || detectType == RDetectType.DTWinRegGrp
                || detectType == RDetectType.DTExeGrp
                || detectType == RDetectType.DTAccessGrp
                || detectType == RDetectType.DTDataGrp;
        }

        private string LocalizeToAction()
        {
            // An Unknown action gives an empty cell instead of being looked up in the action file.
            return SourceEvent.Action != EventAction.Unknown
                ? LocalizeEnum(ReportLocFiles.ActionLocalizationFile, SourceEvent.Action)
                : String.Empty;
        }

        private string LocalizeHipsDecisionReason()
        {
            // The event-level decision reason is used first; the result's reason is used only when
            // the former is null, and both may be null.
            DecisionReason? decReason = SourceEvent.DecisionReason ?? SourceEvent.ResultDecisionReason;

            string resultName = SourceEvent.ResultName;
            switch (SourceEvent.Type)
            {
                // The report types under the names the provider gives them: plain HIPS rows (Report), detect rows
                // (DetectReport), scan-named rows (ByScanName) and resource-group rows (ByDetectName).
                case HipsReportType.Report:
                case HipsReportType.Profile:
                case HipsReportType.DetectReport:
                    return LocalizeEnum(ReportLocFiles.DecisionReasonLocalizationFile, decReason);
                case HipsReportType.ByScanName:
                    // With a result name, the text is the DetectedText string with the name
                    // appended directly, with no separator added here. Without a name, the generic
                    // scan-results text is shown.
                    return !String.IsNullOrEmpty(resultName) ?
                        Localize(ReportLocFiles.HipsParamsLocalizationFile, DetectedTextKey) + resultName :
                        Localize(ReportLocFiles.HipsParamsLocalizationFile, AntivirusScanResultsTextKey);
                case HipsReportType.ByDetectName:
                    return LocalizeResourceGroupName();
                default:
                    // Unrecognised report types throw rather than leaving the column empty.
                    throw new UnexpectedValueException(SourceEvent.Type);
            }
        }
    }
}
