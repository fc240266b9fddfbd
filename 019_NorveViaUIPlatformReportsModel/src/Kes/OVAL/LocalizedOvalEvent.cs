/*
 * Wraps an OvalEvent with Result as its only column beyond the timestamp and name. Profile events
 * are the only ones it can describe. The ignored properties exist so that
 * GetProfileDescriptionFields, which takes this class as an ILocalizedProfileEvent, can read them.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.OVAL;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Platform.Reports.Model.Kes.OVAL
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name),
        nameof(Result)
    )]
    public sealed class LocalizedOvalEvent : LocalizedKesEvent<OvalEvent>, ILocalizedProfileEvent
    {
        /// <summary>
        /// Localizes Verdict with the same helper the other profile-style events use.
        /// </summary>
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
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string SessionId => LocInt(SourceEvent.SessionId);

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        #endregion

        /// <summary>
        /// Any EventType other than Profile throws UnexpectedValueException rather than falling
        /// back to the base list.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.EventType switch
        {
            OvalEventType.Profile => GetProfileDescriptionFields(this),
            _ => throw new UnexpectedValueException(SourceEvent.EventType),
        };
    }
}
