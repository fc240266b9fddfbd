/*
 * Presents data wipe task events in the report grid with date, name, user and user type columns.
 * The other properties are marked [Ignored] and serve as description fields.
 * GetDescriptionInternal picks fields by event Type. Profile events go to
 * GetProfileDescriptionFields. Deletion events describe one object and its error. Every other type
 * gets a summary of processed, deleted and failed totals, each formatted with LocInt.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NativeInterop = NorveVia.Platform.NativeInterop.Eka.Product.Task.Wipe;

namespace NorveVia.UI.Platform.Reports.Model.Wipe
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(User), nameof(UserType))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedWipeEvent : LocalizedKesEvent<WipeEvent>, ILocalizedProfileEvent
    {
        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        [Ignored] public string Error => LocalizeSystemError(SourceEvent.Error);
        [Ignored] public string Component => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// Looks up the object type in the object-type localization file with the "Wipe_" key
        /// prefix.
        /// </summary>
        [Ignored]
        public string ObjectType =>
            LocalizeEnum(ReportLocFiles.ObjectTypeLocalizationFile, "Wipe_", SourceEvent.ObjectType);

        [Ignored] public string ObjectName => SourceEvent.ObjectName;
        [Ignored] public string TotalDeleted => LocInt(SourceEvent.TotalDeleted);
        [Ignored] public string TotalFailedToDelete => LocInt(SourceEvent.TotalFailedToDelete);
        [Ignored] public string TotalProcessed => LocInt(SourceEvent.TotalProcessed);

        [Ignored] public string ApplicationName => SourceEvent.ApplicationName;
        [Ignored] public string ApplicationPath => SourceEvent.ApplicationDirectory;

        [Ignored] public string Result => LocalizeVerdict(SourceEvent.Verdict);
        [Ignored] public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        /// <summary>
        /// Unknown types never throw here, unlike the SIEM events. They fall through to the totals
        /// list.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.Type)
            {
                case WipeEventType.Profile:
                    return GetProfileDescriptionFields(this);

                // A deletion describes a single object: its localized type, its name, the system
                // error, and the user who triggered it.
                case WipeEventType.Deletion:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ObjectType), nameof(ObjectName), nameof(Error),
                        nameof(User), nameof(UserType)
                    };

                // Any Type other than Profile and Deletion is described by its three totals plus
                // the user.
                default:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(TotalProcessed), nameof(TotalDeleted),
                        nameof(TotalFailedToDelete), nameof(User), nameof(UserType)
                    };
            }
        }
    }
}
