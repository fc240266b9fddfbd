/*
 * Builds display-ready localized string properties for antivirus report events from a union that
 * holds an optional detection report (TaskReport) and an optional profile report
 * (TaskProfileReport). The three-parameter LocalizedBaseAvEvent reads most fields. Where both
 * reports carry a field, it prefers the detection report and falls back to the profile report. The
 * Kis and Kes variants each add a Name from their own event-id enum and put it in front of the
 * inherited property-name list. The four-parameter LocalizedBaseAvEvent builds on the Kis variant
 * and adds a Settings string read from a more specific profile report type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Common.Av
{
    /// <summary>
    /// Extends the Kis variant with Settings. Settings is filled only when the profile report is an
    /// instance of TBaseAvProfileSettingsReportEvent, which the constraint ties to the profile
    /// report type.
    /// </summary>
    [LocalizationDefaultScope(ReportLocFiles.ReportHeadersLocalizationFile)]
    public abstract class LocalizedBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent,
        TBaseAvProfileSettingsReportEvent> :
            LocalizedKisBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent>,
            ILocalizedProfileSettingsEvent
        where TLocalizedUnion : TaskReportUnion<TBaseAvReportEvent, TBaseAvProfileReportEvent>
        where TBaseAvReportEvent : ApplicationDetectObjectInfoReport
        where TBaseAvProfileReportEvent : BaseAvProfileReportEvent
        where TBaseAvProfileSettingsReportEvent : TBaseAvProfileReportEvent
    {
        /// <summary>
        /// Computed on each read, so it follows the current SourceEvent and is not cached.
        /// </summary>
        [Ignored]
        public string Settings => LocalizeSettings();

        /// <summary>
        /// Replaces the inherited list rather than concatenating to it, so Name and Settings each
        /// appear once, with Settings right after ApplicationPath. A property added to the base
        /// list must also be added here to appear for this class.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => new[]
        {
            nameof(Name),
            nameof(User),
            nameof(UserType),
            nameof(ApplicationName),
            nameof(ApplicationPath),
            nameof(Settings),
            nameof(Component),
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
            nameof(Error),
            nameof(BasesRevisionTime),
            nameof(AvComponentMode),
        };

        /// <summary>
        /// Derived classes yield one localized piece per setting. This default yields none, so
        /// Settings stays empty unless it is overridden.
        /// </summary>
        protected virtual IEnumerable<string> GetLocalizedSettings(TBaseAvProfileSettingsReportEvent r)
        {
            yield break;
        }

        private string LocalizeSettings()
        {
            // A pattern match, not a cast: a null profile report, or one of another type, falls
            // through to the empty string without throwing.
            if (SourceEvent.TaskProfileReport is TBaseAvProfileSettingsReportEvent r)
            {
                // For pieces "A" and "B" the result is "A, B". An empty sequence gives "".
                return string.Join(", ", GetLocalizedSettings(r));
            }

            return "";
        }
    }

    /// <summary>
    /// Adds Name, localized from the KisNotifications enum through KisEventId.
    /// </summary>
    [LocalizationDefaultScope(ReportLocFiles.ReportHeadersLocalizationFile)]
    public abstract class LocalizedKisBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent> :
        LocalizedBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent>, ILocalizedProfileEvent
        where TLocalizedUnion : TaskReportUnion<TBaseAvReportEvent, TBaseAvProfileReportEvent>
        where TBaseAvReportEvent : ApplicationDetectObjectInfoReport
        where TBaseAvProfileReportEvent : BaseAvProfileReportEvent
    {
        public string Name => LocalizeEnum<KisNotifications>(ReportLocFiles.EventIdLocalizationFile, KisEventId);

        /// <summary>
        /// Yields Name first, then the base list unchanged.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() =>
            new[] { nameof(Name) }.Concat(base.GetDescriptionInternal());
    }

    /// <summary>
    /// Mirrors the Kis variant but localizes Name from KesNotifications through KesEventId.
    /// </summary>
    [LocalizationDefaultScope(ReportLocFiles.ReportHeadersLocalizationFile)]
    public abstract class LocalizedKesBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent> :
        LocalizedBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent>, ILocalizedProfileEvent
        where TLocalizedUnion : TaskReportUnion<TBaseAvReportEvent, TBaseAvProfileReportEvent>
        where TBaseAvReportEvent : ApplicationDetectObjectInfoReport
        where TBaseAvProfileReportEvent : BaseAvProfileReportEvent
    {
        public string Name => LocalizeEnum<KesNotifications>(ReportLocFiles.EventIdLocalizationFile, KesEventId);

        protected override IEnumerable<string> GetDescriptionInternal() =>
            new[] { nameof(Name) }.Concat(base.GetDescriptionInternal());
    }

    /// <summary>
    /// Root of the other three classes. Every property reads SourceEvent when it is accessed, so
    /// the values reflect whatever union the event currently wraps.
    /// </summary>
    [LocalizationDefaultScope(ReportLocFiles.ReportHeadersLocalizationFile)]
    public abstract class LocalizedBaseAvEvent<TLocalizedUnion, TBaseAvReportEvent, TBaseAvProfileReportEvent> :
        LocalizedEvent<TLocalizedUnion>
        where TLocalizedUnion : TaskReportUnion<TBaseAvReportEvent, TBaseAvProfileReportEvent>
        where TBaseAvReportEvent : ApplicationDetectObjectInfoReport
        where TBaseAvProfileReportEvent : BaseAvProfileReportEvent
    {
        /// <summary>
        /// The ?? falls back to the profile report both when there is no detection report and when
        /// its UserName is null. The result is null only if both miss.
        /// </summary>
        public string User => SourceEvent.TaskReport?.UserName ?? SourceEvent.TaskProfileReport?.UserName;

        /// <summary>
        /// Joins directory and application name, which both use the same detection-then-profile
        /// fallback.
        /// </summary>
        [Hidden]
        public string ApplicationFullPath => LongPath.Combine(ApplicationPath, ApplicationName);

        public string ApplicationName => SourceEvent.TaskReport?.ApplicationName ??
                                         SourceEvent.TaskProfileReport?.ApplicationName;

        [Hidden]
        public string ApplicationPath => SourceEvent.TaskReport?.ApplicationDirectory ??
                                         SourceEvent.TaskProfileReport?.ApplicationDirectory;

        [Hidden]
        public string Application => SourceEvent.TaskReport?.ApplicationDescription;

        [Hidden]
        public string ApplicationPid => LocPid(SourceEvent.TaskReport?.ApplicationPid);

        public string Object => GetObject();

        public string Result => LocalizeVerdict();

        [Hidden]
        public string ObjectPath => LocalizeObjectPath();

        [Hidden]
        public string ObjectName => LocalizeObjectName();

        /// <summary>
        /// Empty when there is no detection report. Otherwise the name of the ObjectType enum value
        /// is the key for a resource lookup.
        /// </summary>
        [Hidden]
        public string ObjectType => SourceEvent.TaskReport == null
            ? ""
            : LocalizedResourcesProvider.GetResourceString(SourceEvent.TaskReport.ObjectType.ToString(),
                "DetailedReportsUpdater");

        [Hidden]
        public string UserType => LocalizeToUserType(SourceEvent.TaskReport?.UserType, SourceEvent.TaskProfileReport?.UserType);

        public string ResultName => SourceEvent.TaskReport?.ResultName;

        /// <summary>
        /// Unlike the neighbouring result properties, this returns null rather than "" when there
        /// is no detection report.
        /// </summary>
        [Hidden]
        public string DecisionReason => SourceEvent.TaskReport == null
            ? null
            : LocalizeToDecisionReason(SourceEvent.TaskReport.ResultDecisionReason);

        public string ResultType => SourceEvent.TaskReport == null
            ? ""
            : LocalizeDetectType(SourceEvent.TaskReport.ResultType);

        [Hidden]
        public string ResultThreatLevel => SourceEvent.TaskReport == null
            ? ""
            : LocalizeToResultThreatLevel(SourceEvent.TaskReport.ResultDanger);

        [Hidden]
        public string ResultPrecision => SourceEvent.TaskReport == null
            ? ""
            : LocalizeToResultPrecision(SourceEvent.TaskReport.ResultStatus);

        [Hidden]
        public string ResultDescription => SourceEvent.TaskReport == null
            ? ""
            : LocalizeEnum<Verdict>(ReportLocFiles.VerdictLocalizationFile, SourceEvent.TaskReport.Verdict);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.TaskProfileReport?.Error);

        /// <summary>
        /// Takes the task id from the detection report and, if that is null, from the profile
        /// report.
        /// </summary>
        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskReport?.TaskId ?? SourceEvent.TaskProfileReport?.TaskId);

        [Ignored]
        public string ObjectHash => LocalizeHash(SourceEvent.TaskReport?.ObjectHash);

        [Ignored]
        public string ObjectHashMd5 => LocalizeHash(SourceEvent.TaskReport?.ObjectHashMd5);

        [Ignored]
        public string BasesRevisionTime => LocalizeUnixDate(SourceEvent.TaskReport?.BaseRecordRevision);

        [Ignored]
        public string AvComponentMode => LocalizeAvComponentModeIfNecessary(SourceEvent.TaskReport?.IsNotifyOnly);

        /// <summary>
        /// Ordered property names for this level. Name and Settings are added by derived classes.
        /// Application, ApplicationPid, ApplicationFullPath, Object and Result are not listed.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => new[]
        {
            nameof(User),
            nameof(UserType),
            nameof(ApplicationName),
            nameof(ApplicationPath),
            nameof(Component),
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
            nameof(Error),
            nameof(BasesRevisionTime),
            nameof(AvComponentMode),
        };

        /// <summary>
        /// Virtual so derived events can build the object string differently. By default it joins
        /// ObjectPath and ObjectName, which are both null when there is no detection report.
        /// </summary>
        protected virtual string GetObject()
        {
            return LongPath.Combine(ObjectPath, ObjectName);
        }

        private string LocalizeObjectPath()
        {
            return SourceEvent.TaskReport?.ObjectDirectory;
        }

        private string LocalizeObjectName()
        {
            return SourceEvent.TaskReport?.ObjectName;
        }

        /// <summary>
        /// Picks the verdict from the detection report if there is one, else from the profile
        /// report, else returns empty. The one-argument LocalizeVerdict overload does the lookup.
        /// </summary>
        private string LocalizeVerdict()
        {
            if (SourceEvent.TaskReport != null)
            {
                return LocalizeVerdict(SourceEvent.TaskReport.Verdict);
            }

            if (SourceEvent.TaskProfileReport != null)
            {
                return LocalizeVerdict(SourceEvent.TaskProfileReport.Verdict);
            }

            return string.Empty;
        }
    }
}
