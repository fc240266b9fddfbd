/*
 * Wraps an anti-fingerprinting event for the report grid and exposes its fields as strings read
 * from SourceEvent on every property access. The ColumnOrder attribute fixes the grid column
 * order. The [Ignored] properties are not in that order, yet Component is still named in the block
 * description list. The event's Type decides both how Result is localized and which property names
 * GetDescriptionInternal returns: profile events reuse the shared profile field list and block
 * events use a fixed list. Any other Type value makes both paths throw UnexpectedValueException.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.HostApi;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Tracking;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Reports.Model.AntiFingerprinting
{
    [LocalizationDefaultScope("Report_headers")]
    [ColumnOrder(new[]
    {
        nameof(TimestampDate),
        nameof(Name),
        nameof(NavigatedUrl),
        nameof(Result),
        nameof(TrackingServiceName),
        nameof(TrackingServiceRequestUrl),
        nameof(TrackingServiceCategory)
    })]
    public sealed class LocalizedAfpEvent : LocalizedKisEvent<AfpEventUnion>, ILocalizedProfileEvent
    {
        public string Result => LocalizeResult();

        public string NavigatedUrl => SourceEvent.NavigatedUrl;

        public string TrackingServiceName => SourceEvent.TrackingServiceName;

        public string TrackingServiceRequestUrl => SourceEvent.TrackingServiceRequestUrl;

        public string TrackingServiceCategory => LocalizeCategory();

        [Ignored]
        public string ApplicationName => SourceEvent.ApplicationName;

        [Ignored]
        public string ApplicationPath => SourceEvent.ApplicationDirectory;

        [Ignored]
        public string User => SourceEvent.UserName;

        [Ignored]
        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        protected override IEnumerable<string> GetDescriptionInternal() => GetDescriptionFields(SourceEvent.Type);

        private IEnumerable<string> GetDescriptionFields(AfpEventType type)
        {
            switch (type)
            {
                case AfpEventType.Profile:
                    return GetProfileDescriptionFields(this);
                case AfpEventType.Block:
                    return GetBlockEventDescriptionFields();
                default:
                    throw new UnexpectedValueException(
                        type, "AntiFingerprinting event type is unknown.", nameof(type));
            }
        }

        // Block events list Component, which is an [Ignored] property, and leave out
        // TimestampDate, so this description set differs from the grid column order.
        private IEnumerable<string> GetBlockEventDescriptionFields() => new[] {
                                        "Name", "Result", "Component", "NavigatedUrl", "TrackingServiceName",
                                        "TrackingServiceRequestUrl", "TrackingServiceCategory" };

        private string LocalizeResult()
        {
            switch (SourceEvent.Type)
            {
                // Profile events are described by their Verdict field. Block events are described
                // by their Result field, looked up with a "Result_" key prefix in the
                // anti-fingerprinting file.
                case AfpEventType.Profile:
                    return LocalizeVerdict(SourceEvent.Verdict);
                case AfpEventType.Block:
                    return LocalizeEnum(
                        ReportLocFiles.DetailedReportsAntiFingerprintingFile,
                        "Result_",
                        SourceEvent.Result);
                default:
                    // Reading Result on an event whose Type is neither Profile nor Block throws
                    // instead of returning text. The parameter name is passed as a member path
                    // string because there is no local parameter.
                    throw new UnexpectedValueException(
                        SourceEvent.Type,
                        "AntiFingerprinting event type is unknown.",
                        "SourceEvent.Type");
            }
        }

        private string LocalizeCategory()
        {
            // A missing category gives an empty cell instead of a lookup of the bare
            // "ServiceCategory_" key.
            if (SourceEvent.TrackingServiceCategory == null)
            {
                return String.Empty;
            }

            // The key joins the prefix with the category value, so a category X gives
            // "ServiceCategory_X", looked up with "DoNotTrack" as the resource scope.
            return LocalizedResourcesProvider.GetResourceString($"ServiceCategory_{SourceEvent.TrackingServiceCategory}", "DoNotTrack", false);
        }
    }
}
