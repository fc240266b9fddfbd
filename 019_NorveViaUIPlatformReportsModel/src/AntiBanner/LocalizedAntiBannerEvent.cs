/*
 * Wraps one anti-banner event for the report grid and turns its raw fields into localized strings.
 * ColumnOrder fixes the grid columns. Properties marked Ignored stay out of the grid but can still
 * be named in description lists. GetDescriptionInternal picks the property names for the
 * description from the event type.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.AntiBanner
{
    /// <summary>
    /// nameof keeps these entries in step with the property names if a property is renamed, which
    /// plain strings would not.
    /// </summary>
    [ColumnOrder(new[]
    {
        nameof(TimestampDate),
        nameof(Name),
        nameof(Result),
        nameof(RequestPageUrl),
        nameof(WebPageUrl),
        nameof(User),
        nameof(UserType)
    })]

    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedAntiBannerEvent : LocalizedKisEvent<AntiBannerEvent>, ILocalizedProfileEvent
    {
        // The Details_BlockReason_ prefix selects the block-reason keys in the anti-banner file
        // for this event's verdict reason.
        public string Result => LocalizeEnum<VerdictReason>(
            ReportLocFiles.DetailedReportsAntiBannerFile,
            "Details_BlockReason_",
            SourceEvent.VerdictReason
        );

        public string WebPageUrl => SourceEvent.WebPageUrl;

        public string RequestPageUrl => SourceEvent.RequestUrl;

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        // Ignored properties are not grid columns, but the description lists below still refer to
        // them by name.
        [Ignored]
        public string Application => LocalizeApplication(SourceEvent.ApplicationAppid, SourceEvent.ApplicationDescription);

        [Ignored]
        public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationAppid, SourceEvent.ApplicationName);

        [Ignored]
        public string ApplicationPath => LocalizeApplicationPath(
            SourceEvent.ApplicationAppid,
            SourceEvent.ApplicationDirectory);

        [Ignored]
        public string ApplicationPid => LocPid(SourceEvent.ApplicationPid);

        [Ignored]
        public string Component => LocalizeTaskId(((BaseEvent)SourceEvent).TaskId);

        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public long IntervalGroup => SourceEvent.IntervalGroup;

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Plain anti-banner events use the shared profile field list. App-based and URL-based
            // blocks both list application details, and only the URL-based list adds the requested
            // URL. Any other type falls back to name, component and result alone.
            return SourceEvent.Type switch
            {
                AntiBannerEventType.AntiBanner => GetProfileDescriptionFields(this),

                AntiBannerEventType.AntiBannerAppBasedBlock =>
                [
                    nameof(Name),
                    nameof(Component),
                    nameof(Result),
                    nameof(Application),
                    nameof(ApplicationPath),
                    nameof(ApplicationPid),
                    nameof(WebPageUrl),
                    nameof(User),
                    nameof(UserType)
                ],

                AntiBannerEventType.AntiBannerUrlBasedBlock =>
                [
                    nameof(Name),
                    nameof(Component),
                    nameof(Result),
                    nameof(Application),
                    nameof(ApplicationPath),
                    nameof(ApplicationPid),
                    nameof(WebPageUrl),
                    nameof(RequestPageUrl),
                    nameof(User),
                    nameof(UserType)
                ],

                _ => [nameof(Name), nameof(Component), nameof(Result)]
            };
        }
    }
}
