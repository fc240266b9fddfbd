/*
 * Turns a KicsForNetworksEvent into the strings a report grid shows. Each property reads
 * SourceEvent when it is accessed and formats one field with helpers inherited from
 * LocalizedKesEvent. ColumnOrder sets the column sequence. GetDescriptionInternal picks, by event
 * type, which of these properties make up an event's description.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using System.Collections.Generic;
using static NorveVia.UI.Platform.Reports.Model.Common.ReportLocFiles;

namespace NorveVia.UI.Platform.Reports.Model.KICS
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(Component), nameof(IpAddress), nameof(Description), nameof(User), nameof(UserType),
        nameof(Result), nameof(DecisionReason))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedKicsForNetworksEvent : LocalizedKesEvent<KicsForNetworksEvent>, ILocalizedProfileEvent
    {
        public string IpAddress => SourceEvent.IpAddress;

        /// <summary>
        /// The reason code is localized through the KicsForNetworks resource file, so the
        /// Description column carries localized text rather than the raw enum member.
        /// </summary>
        public string Description => LocalizeEnum(KicsForNetworks, SourceEvent.Reason);

        public string ApplicationName => SourceEvent.ApplicationName;
        public string ApplicationPath => SourceEvent.ApplicationDirectory;
        public string User => SourceEvent.UserName;
        public string UserType => LocalizeToUserType(SourceEvent.UserType);
        public string Result => LocalizeVerdict(SourceEvent.Verdict);
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string SessionId => LocInt((long)SourceEvent.SessionId);
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// Profile events reuse the shared profile field list available to an
        /// ILocalizedProfileEvent. Connection events list four properties by name. Every other
        /// event type falls back to the base class list.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.EventType switch
                                                              {
                                                                  KicsForNetworksEventType.Profile => GetProfileDescriptionFields(this),
                                                                  KicsForNetworksEventType.KICSConnection => new[]
                                                                  {
                                                                      nameof(Name), nameof(Component), nameof(IpAddress), nameof(Description)
                                                                  },
                                                                  _ => base.GetDescriptionInternal()
                                                              };
    }
}
