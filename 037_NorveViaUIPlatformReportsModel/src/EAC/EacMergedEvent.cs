/*
 * Merges four EAC-related views into one stream of EacMergedEvent. EacProvider reads the report,
 * settings, profile and unresolved-user-name tables and passes each through CommonFilter. It then
 * projects every row with a FromEacEvent overload picked by the row's type, which copies the
 * fields that kind has and sets EacEventType, and joins the four sequences in memory in that
 * order. Fields a kind lacks stay at their defaults, so readers should check EacEventType before
 * relying on a field.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Kes.EAC;
using LinqToDB.Mapping;
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model.EAC
{
    public sealed class EacMergedEvent : EacEvent
    {
        /// <summary>
        /// Filled only from profile rows; the nullable value types stay null for every other kind.
        /// </summary>
        public string ApplicationName { get; set; }
        public string ApplicationDirectory { get; set; }
        public int? SessionId { get; set; }
        public int? Error { get; set; }
        public Verdict? Verdict { get; set; }
        public DecisionReason? DecisionReason { get; set; }


        /// <summary>
        /// Filled only from unresolved-user-name rows, taken from their Login column.
        /// </summary>
        public string UnresolvedLogin { get; set; }



        /// <summary>
        /// Tells which source view, and so which FromEacEvent overload, produced this record.
        /// </summary>
        public EacEventType EacEventType { get; set; }

    }
    public sealed class EacProvider : DbItemsProvider<EacMergedEvent>
    {
        public EacProvider(string dbLocation) : base(dbLocation) { }

        /// <summary>
        /// For example, 3 report rows, 2 settings rows, 1 profile row and no unresolved rows give 6
        /// merged events, with the report rows first.
        /// </summary>
        protected override IQueryable<EacMergedEvent> GetItems(LinqToDB.Data.DataConnection db)
        {
            var eacReportItems = CommonFilter(db.GetTable<EacEvent>()).Select(eac => FromEacEvent(eac));
            var eacSettingsItems = CommonFilter(db.GetTable<EacSettingsEvent>()).Select(eac => FromEacEvent(eac));
            var eacProfileItems = CommonFilter(db.GetTable<EacProfileEvent>()).Select(profile => FromEacEvent(profile));
            var eacUserNameItems = CommonFilter(db.GetTable<EacUnresolvedUserNameEvent>()).Select(profile => FromEacEvent(profile));

            // AsEnumerable switches the rest to in-memory Enumerable.Concat, so each table query
            // runs on its own, and later filtering on the AsQueryable result happens in memory
            // rather than in the database.
            return eacReportItems.AsEnumerable().Concat(eacSettingsItems)
                .Concat(eacProfileItems)
                .Concat(eacUserNameItems)
                .AsQueryable();
        }


        /// <summary>
        /// Settings rows reuse the plain EacEvent copy through the cast and then overwrite the tag,
        /// so they differ from report rows only by carrying EacSettings.
        /// </summary>
        EacMergedEvent FromEacEvent(EacSettingsEvent eacEvent)
        {
            var result = FromEacEvent((EacEvent)eacEvent);

            result.EacEventType = EacEventType.EacSettings;

            return result;
        }


        /// <summary>
        /// Copies every EacEvent column and the shared base fields; the application, session,
        /// error, verdict and login fields stay null.
        /// </summary>
        EacMergedEvent FromEacEvent(EacEvent eacEvent) =>
            new EacMergedEvent
            {
                CertificateIssuer = eacEvent.CertificateIssuer,
                CertificateSubject = eacEvent.CertificateSubject,
                CertificateThumbprint = eacEvent.CertificateThumbprint,
                Comment = eacEvent.Comment,
                CustomCategoryId = eacEvent.CustomCategoryId,
                CustomCategoryName = eacEvent.CustomCategoryName,
                KlCategoryName = eacEvent.KlCategoryName,
                KlCategorySource = eacEvent.KlCategorySource,
                ObjectFileHash = eacEvent.ObjectFileHash,
                ObjectFileName = eacEvent.ObjectFileName,
                ObjectFilePath = eacEvent.ObjectFilePath,
                ObjectFileVersion = eacEvent.ObjectFileVersion,
                ObjectModuleId = eacEvent.ObjectModuleId,
                ObjectProductName = eacEvent.ObjectProductName,
                ObjectProductVersion = eacEvent.ObjectProductVersion,
                ObjectSource = eacEvent.ObjectSource,
                ObjectVendorName = eacEvent.ObjectVendorName,
                ObjectOriginalFileName = eacEvent.ObjectOriginalFileName,
                Result = eacEvent.Result,
                RuleTesting = eacEvent.RuleTesting,
                Severity = eacEvent.Severity,
                SpecificCategory = eacEvent.SpecificCategory,
                TaskGroup = eacEvent.TaskGroup,
                TaskId = eacEvent.TaskId,
                TimeStamp = eacEvent.TimeStamp,
                UserName = eacEvent.UserName,
                UserType = eacEvent.UserType,
                UserSid = eacEvent.UserSid,
                EventId = eacEvent.EventId,
                EacEventType = EacEventType.Eac
            };

        /// <summary>
        /// Profile rows have no object, certificate or rule columns, so those stay at their
        /// defaults and only application, session, verdict and user data are copied.
        /// </summary>
        EacMergedEvent FromEacEvent(EacProfileEvent eacEvent) =>
            new EacMergedEvent
            {
                ApplicationDirectory = eacEvent.ApplicationDirectory,
                ApplicationName = eacEvent.ApplicationName,
                SessionId = eacEvent.SessionId,
                Error = eacEvent.Error,
                Verdict = eacEvent.Verdict,
                DecisionReason = eacEvent.DecisionReason,
                Severity = eacEvent.Severity,
                TaskGroup = eacEvent.TaskGroup,
                TaskId = eacEvent.TaskId,
                TimeStamp = eacEvent.TimeStamp,
                UserName = eacEvent.UserName,
                UserType = eacEvent.UserType,
                EventId = eacEvent.EventId,
                EacEventType = EacEventType.EacProfile
            };
        /// <summary>
        /// Unresolved-user rows bring only the base fields and a login, which goes into
        /// UnresolvedLogin rather than UserName.
        /// </summary>
        private EacMergedEvent FromEacEvent(EacUnresolvedUserNameEvent eacEvent)
        {
            return new EacMergedEvent
            {
                UnresolvedLogin = eacEvent.Login,
                Severity = eacEvent.Severity,
                TaskGroup = eacEvent.TaskGroup,
                TaskId = eacEvent.TaskId,
                TimeStamp = eacEvent.TimeStamp,
                EventId = eacEvent.EventId,
                EacEventType = EacEventType.EacUnresolvedUserName
            };
        }

    }
}
