/*
 * Wraps a KscServerBindingEvent; its only ordered columns are TimestampDate and Name. Every other
 * property is either Result or marked Ignored, and all of them exist to be named by descriptions.
 * Profile events get their description from GetProfileDescriptionFields, which takes this class as
 * an ILocalizedProfileEvent. Every other type takes the base description list and appends "Name"
 * and "Component".
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name)
    )]
    public sealed class LocalizedKscServerBindingEvent : LocalizedKesEvent<KscServerBindingEvent>, ILocalizedProfileEvent
    {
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
        /// Concat keeps the base names first, so a non-Profile description ends with Name and then
        /// Component. Other event types do not throw.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.Type switch
        {
            KscServerBindingEventType.Profile => GetProfileDescriptionFields(this),
            _ => base.GetDescriptionInternal().Concat(new[] { "Name", "Component"}),
        };
    }
}
