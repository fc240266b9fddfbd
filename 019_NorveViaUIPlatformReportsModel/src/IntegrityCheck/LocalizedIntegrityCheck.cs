/*
 * Presents IntegrityCheckEvent records as localized report rows. Module fields map to the Object
 * columns, and the user and verdict fields are localized. Component and Error are marked Ignored
 * but are still named in the non-profile description list. GetDescriptionInternal chooses, by
 * event type, between the shared profile fields and a fixed list.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.IntegrityCheck
{
    [ColumnOrder(
        "TimestampDate",
        "Name",
        "ApplicationName",
        "ApplicationPath",
        "ObjectType",
        "ObjectName",
        "ObjectPath",
        "Object",
        "User",
        "UserType",
        "Result")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedIntegrityCheck : LocalizedKesEvent<IntegrityCheckEvent>, ILocalizedProfileEvent
    {
        public string ApplicationName => SourceEvent.ApplicationName;

        public string ApplicationPath => SourceEvent.ApplicationDirectory;
        
        /// <summary>
        /// ModuleType is cast directly to Common.ObjType, so the two enums must share numeric
        /// values. An unmatched number still casts and is passed to LocalizeToObjectType unchanged.
        /// </summary>
        public string ObjectType => LocalizeToObjectType((Common.ObjType)SourceEvent.ModuleType);
        
        public string ObjectName => SourceEvent.ModuleName;
        
        public string ObjectPath => SourceEvent.ModuleDirectory;
        
        public string Object => SourceEvent.ModuleDescription;

        public string User => SourceEvent.UserName;

        /// <summary>
        /// UserType gets the same direct numeric cast, onto Model.UserOrigin.
        /// </summary>
        public string UserType => LocalizeToUserType((Model.UserOrigin)SourceEvent.UserType);

        /// <summary>
        /// Localizes Verdict straight from the verdict localization file, with no key prefix
        /// argument.
        /// </summary>
        public string Result => LocalizeEnum(ReportLocFiles.VerdictLocalizationFile, SourceEvent.Verdict);

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        /// <summary>
        /// Profile events reuse the shared profile description fields; every other type gets the
        /// fixed list below, in that display order.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Names are written with nameof, so renaming a property updates this list along with
            // it.
            return SourceEvent.Type switch
            {
                IntegrityCheckEventType.Profile => GetProfileDescriptionFields(this),
                _ => new[]
                {
                    nameof(Name),
                    nameof(Component),
                    nameof(ApplicationName),
                    nameof(ApplicationPath),
                    nameof(Object),
                    nameof(ObjectType),
                    nameof(ObjectPath),
                    nameof(ObjectName),
                    nameof(User),
                    nameof(UserType),
                    nameof(Error)
                }
            };
        }
    }
}
