/*
 * Wraps a file integrity monitoring event (SourceEvent) as a report-grid row of display strings,
 * and reads the source again on every property access. The enum fields are localized through
 * LocalizeFimEnum against one localization file, each with its own key prefix. Aggregation data is
 * shown as a count, a start time, a last event time and the span between them.
 * GetDescriptionInternal picks the description fields by event type. Unlike a default branch, it
 * throws for any type it does not handle, so a new event type must get its own case here.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.Fim;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.FileIntegrityMonitor
{
    /// <summary>
    /// Локализованное событие мониторинга целостности файлов
    /// </summary>
    [ColumnOrder(new[]
    {
        nameof(TimestampDate),
        nameof(Name),
        nameof(Result),
        nameof(RuleSeverity),
        nameof(FimRuleName),
        nameof(Scope),
        nameof(Object),
        nameof(NotFoundObjects),
        nameof(ObjectType),
        nameof(ModificationType),
        nameof(CountReports),
        nameof(AggregationTimeSpan),
        nameof(AggregationStartTime),
        nameof(LastAggregatedEventTime)
    })]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedFimEvent : LocalizedKesEvent<FimEvent>, ILocalizedProfileEvent
    {
        #region Properties

        /// <inheritdoc />
        public string RuleSeverity
        {
            // The value is nullable and is passed to the base enum localizer with the
            // "FimRuleSeverity_" prefix.
            get { return LocalizeFimEnum<RuleSeverity>("FimRuleSeverity_", SourceEvent.RuleSeverity); }
        }

        /// <inheritdoc />
        public string ModificationType
        {
            get { return LocalizeFimEnum<ObjectModification>("FimModificationType_", SourceEvent.ModificationType); }
        }

        /// <inheritdoc />
        public string ObjectType
        {
            // ObjectType reads AggregationType from the source event, not an object-type field.
            get { return LocalizeFimEnum<AggregationType>("FimAggregationType_", SourceEvent.AggregationType); }
        }

        /// <inheritdoc />
        public string FimRuleName
        {
            get { return SourceEvent.RuleName; }
        }

        /// <inheritdoc />
        public string Scope
        {
            get { return SourceEvent.Scope; }
        }

        /// <inheritdoc />
        public string Object
        {
            get { return SourceEvent.Object; }
        }

        /// <inheritdoc />
        public string NotFoundObjects
        {
            get { return SourceEvent.NotFoundObjects; }
        }

        /// <inheritdoc />
        public string CountReports
        {
            // A null count gives an empty string; a count of 5 gives "5".
            get { return SourceEvent.ModificationsCount?.ToString() ?? string.Empty; }
        }

        /// <inheritdoc />
        public string AggregationTimeSpan
        {
            // The finish time is passed first and the start time second, matching the parameter
            // order of LocalizeFimAggregationTimeSpan.
            get { return LocalizeFimAggregationTimeSpan(SourceEvent.LastAggregatedEventTime, SourceEvent.AggregationStartTime); }
        }

        /// <inheritdoc />
        [Hidden]
        public string AggregationStartTime
        {
            get { return LocalizedDate(SourceEvent.AggregationStartTime); }
        }

        /// <inheritdoc />
        [Hidden]
        public string LastAggregatedEventTime
        {
            get { return LocalizedDate(SourceEvent.LastAggregatedEventTime); }
        }

        /// <inheritdoc />
        public string Result
        {
            get { return LocalizeVerdict(SourceEvent.Verdict); }
        }

        /// <inheritdoc />
        [Ignored]
        public string ApplicationName
        {
            // FIM events carry no application id here, so null is passed and only the raw name is
            // given.
            get { return LocalizeApplicationName(null, SourceEvent.ApplicationName); }
        }

        /// <inheritdoc />
        [Ignored]
        public string ApplicationPath
        {
            get { return LocalizeApplicationPath(null, SourceEvent.ApplicationDirectory); }
        }

        /// <inheritdoc />
        [Ignored]
        public string User
        {
            get { return SourceEvent.UserName; }
        }

        /// <inheritdoc />
        [Ignored]
        public string UserType
        {
            get { return LocalizeToUserType(SourceEvent.UserType); }
        }

        /// <inheritdoc />
        [Ignored]
        public string DecisionReason
        {
            get { return LocalizeToDecisionReason(SourceEvent.DecisionReason); }
        }

        /// <inheritdoc />
        [Ignored]
        public string Error
        {
            get { return LocalizeSystemError(SourceEvent.Error); }
        }

        /// <inheritdoc />
        [Ignored]
        public string SessionId
        {
            // The session id is formatted through LocInt.
            get { return LocInt(SourceEvent.SessionId); }
        }

        /// <inheritdoc />
        [Ignored]
        public string Component
        {
            get { return LocalizeTaskId(SourceEvent.TaskId); }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // The switch has no default branch, so any unmatched type falls through to the throw
            // below.
            switch ( SourceEvent.EventType )
            {
                case FimEventType.FimEventTypeProfile:
                    // Profile events use the shared profile field set built from this instance.
                    return GetProfileDescriptionFields(this);
                case FimEventType.FimEventTypeFileChanged:
                    // A single file change shows the rule, scope, object and how it was modified.
                    return new[] {
                        nameof(Name),
                        nameof(Component),
                        nameof(RuleSeverity),
                        nameof(FimRuleName),
                        nameof(Scope),
                        nameof(Object),
                        nameof(ModificationType),
                    };
                // Logic errors show ObjectType in place of Scope and ModificationType.
                case FimEventType.FimEventTypeLogicErrorDetected:
                    return new[] {
                        nameof(Name),
                        nameof(Component),
                        nameof(RuleSeverity),
                        nameof(ObjectType),
                        nameof(FimRuleName),
                        nameof(Object),
                    };
                // The aggregate case is the only one that lists the count and the aggregation time
                // fields.
                case FimEventType.FimEventTypeFileChangedAggregate:
                    return new[] {
                        nameof(Name),
                        nameof(Component),
                        nameof(RuleSeverity),
                        nameof(FimRuleName),
                        nameof(Scope),
                        nameof(Object),
                        nameof(ModificationType),
                        nameof(CountReports),
                        nameof(AggregationTimeSpan),
                        nameof(AggregationStartTime),
                        nameof(LastAggregatedEventTime),
                    };
                // Critical logic errors list NotFoundObjects instead of Object and leave out
                // RuleSeverity.
                case FimEventType.FimEventTypeLogicErrorDetectedCritical:
                    return new[] {
                        nameof(Name),
                        nameof(Component),
                        nameof(FimRuleName),
                        nameof(Scope),
                        nameof(NotFoundObjects),
                    };
            }

            // The parameter name is "EventType", the result of nameof on SourceEvent.EventType,
            // and the message includes the unknown value.
            throw new ArgumentOutOfRangeException(nameof(SourceEvent.EventType),
                                                  $"Unknown {nameof(FimEventType)}: {SourceEvent.EventType}");
        }

        /// <summary>
        /// Локализовать типизированную метку
        /// </summary>
        /// <param name="prefix">Префикс</param>
        /// <param name="enumValue">Значение типизированная метка</param>
        private string LocalizeFimEnum<TEnum>(string prefix, TEnum? enumValue) where TEnum : struct
        {
            // All FIM enum labels come from the same localization file; the struct constraint lets
            // callers pass nullable enum values.
            return LocalizeEnum(ReportLocFiles.FileIntegrityMonitorEventFile, prefix, enumValue);
        }

        /// <summary>
        /// Время выполнения агрегации
        /// </summary>
        /// <param name="finishTime">Последнее событие агрегации</param>
        /// <param name="startTime">Первое событие агрегации</param>
        private string LocalizeFimAggregationTimeSpan(long? finishTime, long? startTime)
        {
            // If either timestamp is missing the span is empty; for example, a start time with a
            // null finish gives "".
            if ( finishTime == null || startTime == null )
            {
                return string.Empty;
            }

            // The finish time is unwrapped and passed first, then the start time.
            return LocalizeTimeSpan(finishTime.Value, startTime.Value);
        }
        #endregion
    }
}
