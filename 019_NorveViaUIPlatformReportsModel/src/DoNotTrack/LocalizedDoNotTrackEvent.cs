/*
 * Turns a DoNotTrack source event into strings for a report grid, with column order and header
 * scope set by attributes. Most properties pass source fields straight through, while Result,
 * TrackingServiceCategory and the user type, component and error properties are localized on each
 * read. Profile-type events take their description fields and result from the profile helpers, and
 * every other type uses a fixed field list and a tracking-request result.
 */
using NorveVia.UI.Core.Localization.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.UI.Platform.Reports.Model.DoNotTrack
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(NavigatedUrl), nameof(Result), nameof(TrackingServiceName), nameof(TrackingServiceRequestUrl), nameof(TrackingServiceCategory))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedDoNotTrackEvent : LocalizedKisEvent<DoNotTrackEvent>, ILocalizedProfileEvent
    {
        public string Result => LocalizeResult();
        public string NavigatedUrl => this.SourceEvent.NavigatedUrl;
        public string TrackingServiceName => this.SourceEvent.TrackingServiceName;
        public string TrackingServiceRequestUrl => this.SourceEvent.TrackingServiceRequestUrl;
        /// <summary>
        /// The category value forms the key ServiceCategory_&lt;value&gt; in the DoNotTrack scope,
        /// and with no category the cell is an empty string.
        /// </summary>
        public string TrackingServiceCategory => this.SourceEvent.TrackingServiceCategory.HasValue
            ? LocalizedResourcesProvider.GetResourceString($"ServiceCategory_{this.SourceEvent.TrackingServiceCategory.Value}", "DoNotTrack", false)
            : "";
        [Ignored]
        public string ApplicationName => this.SourceEvent.ApplicationName;
        [Ignored]
        public string ApplicationPath => this.SourceEvent.ApplicationDirectory;
        [Ignored]
        public string User => this.SourceEvent.UserName;
        [Ignored]
        public string UserType => LocalizeToUserType(this.SourceEvent.UserType);
        [Ignored]
        public string Component => LocalizeTaskId(this.SourceEvent.TaskId);
        [Ignored]
        public string DecisionReason { get; }
        [Ignored]
        public string Error => this.LocalizeSystemError(this.SourceEvent.Error);

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Any type other than Profile, including unknown ones, falls to the fixed field list.
            return SourceEvent.Type switch
            {
                DntEventType.Profile => GetProfileDescriptionFields(this),
                _ => new[] { nameof(Name), nameof(Result), nameof(Component), nameof(NavigatedUrl), nameof(TrackingServiceName), nameof(TrackingServiceRequestUrl), nameof(TrackingServiceCategory) },
            };
        }

        private string LocalizeResult()
        {
            // Non-profile results build their key from the "TackingRequest" prefix and the Result
            // enum name, looked up in the detailed DoNotTrack file.
            return SourceEvent.Type switch
            {
                DntEventType.Profile => LocalizeVerdict(this.SourceEvent.Verdict),
                _ => this.LocalizeEnum(ReportLocFiles.DetailedReportsDoNotTrackFile, "TackingRequest", this.SourceEvent.Result)
            };
        }
    }
}
