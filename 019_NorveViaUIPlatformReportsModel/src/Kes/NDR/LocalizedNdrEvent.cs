/*
 * Wraps an NdrEvent, with columns for Result, IpAddress and Reason after the timestamp and name.
 * The ignored properties supply values that Profile descriptions can draw on.
 * GetDescriptionInternal switches on EventType rather than Type, and it throws for any value it
 * does not list.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.NdrConnector;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name),
        nameof(Result),
        nameof(IpAddress),
        nameof(Reason)
    )]
    public sealed class LocalizedNdrEvent : LocalizedKesEvent<NdrEvent>, ILocalizedProfileEvent
    {
        /// <summary>
        /// Localizes the Reason enum from the NDR resource file without a key prefix.
        /// </summary>
        public string Reason => LocalizeEnum<Reason>(ReportLocFiles.NdrEventFile, SourceEvent.Reason);

        public string IpAddress => SourceEvent.IpAddress;

        public string Result => LocalizeVerdict(SourceEvent.Verdict);

        #region Ignored

        [Ignored]
        public string ApplicationName => LocalizeApplicationName(null, SourceEvent.ApplicationName);

        [Ignored]
        public string ApplicationPath => LocalizeApplicationPath(null, SourceEvent.ApplicationDirectory);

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

        #endregion

        /// <summary>
        /// EndpointConnect, for example, yields Name, Component and IpAddress, and the other two
        /// types on that arm share the same list. AttackDetected adds Reason, which is referenced
        /// through nameof and so follows a rename. Any other EventType throws
        /// UnexpectedValueException, so a new enum value needs an arm here before such events are
        /// described.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.EventType switch
        {
            NdrEventType.Profile => GetProfileDescriptionFields(this),
            NdrEventType.ApplicationBlocked or NdrEventType.EndpointDenied or NdrEventType.EndpointConnect => new[] { "Name", "Component", "IpAddress" },
            NdrEventType.AttackDetected => new[] { "Name", "Component", "IpAddress", nameof(Reason) },
            _ => throw new UnexpectedValueException(SourceEvent.EventType),
        };
    }
}
