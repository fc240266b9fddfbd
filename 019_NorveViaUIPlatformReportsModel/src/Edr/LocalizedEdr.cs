/*
 * Specializes the shared Edr localized event for EdrMergedEvent and adds a TaskName property and
 * its own column order. GetDescriptionInternal supplies its own field lists for ToolStatus,
 * DetectedObject and ProcessedObject events. Every other event type is handed to
 * LocalizedEdrCommon's lists.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Edr
{
    [ColumnOrder(
        "TimestampDate",
        "Name",
        "ApplicationName",
        "ApplicationPath",
        "Component",
        "ObjectPath",
        "User",
		"UserType",
		"Result",
		"DecisionReason",
        "ObjectSkipResponseReason")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedEdr : LocalizedEdrCommon<EdrMergedEvent>
    {
        [Ignored]
        public string TaskName => SourceEvent.TaskName;

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.EventType)
            {
                case EdrEventType.ToolStatus:
                    var profileStatusDescriptionFields = GetProfileDescriptionFields(this);

                    // ToolStatus starts from the shared profile fields. Union appends the extra
                    // names after them and drops any already present, so no field is listed twice.
                    // Example: profile fields [A, B] with EventId 218 and TaskId Edr give [A, B,
                    // IsolationDuration, RulesChanged].
                    if (SourceEvent.EventId == 218)
                    {
                        // For EventId 218, any TaskId other than Edr or Properties falls out of
                        // this switch, fails the next check and returns the plain profile fields.
                        switch (SourceEvent.TaskId)
                        {
                            case Bl.Common.TaskId.Edr:
                                return profileStatusDescriptionFields.Union(new[] { nameof(IsolationDuration), nameof(RulesChanged) }).ToArray();
                            case Bl.Common.TaskId.Properties:
                                return profileStatusDescriptionFields.Union(new[] { nameof(BlockedObjectsChanged), nameof(OptionsMode) }).ToArray();
                        }
                    }

                    if ((int)SourceEvent.EventId == 2652 || (int)SourceEvent.EventId == 2653)
                    {
                        return profileStatusDescriptionFields.Union(new[] { nameof(TaskName) }).ToArray();
                    }

                    return profileStatusDescriptionFields;

                // Replaces the base DetectedObject list. It adds TaskName, the object path and
                // both hashes, and leaves out User, UserType, Result and DecisionReason.
                case EdrEventType.DetectedObject:
                    return new[]
                    {
                        nameof(Name),
                        nameof(Component),
                        nameof(TaskName),
                        nameof(ObjectPath),
                        nameof(Hash),
                        nameof(HashMd5),
                        nameof(Error),
                        nameof(ObjectSkipResponseReason)
                    };

                case EdrEventType.ProcessedObject:
                    return new[]
                    {
                        nameof(Name),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(TaskName),
                        nameof(Result),
                        nameof(DecisionReason),
                        nameof(Error)
                    };

                default:
                    return base.GetDescriptionInternal();
            }
        }
    }
}
