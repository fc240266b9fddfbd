/*
 * Turns an EacMergedEvent into report-grid text. Each public property reads one SourceEvent field
 * and either passes it through or localizes it; enum values are looked up under a fixed key prefix
 * in ReportLocFiles.EacParamsLocalizationFile. ColumnOrder fixes the grid's column sequence.
 * GetDescriptionInternal picks, by EacEventType, which property names make up an event's
 * description, and these include several Ignored properties that ColumnOrder never lists. Nothing
 * is cached, so every read recomputes its value from SourceEvent.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Enums;

namespace NorveVia.UI.Platform.Reports.Model.EAC
{
    [ColumnOrder(
        "TimestampDate",
        "Name",
        "ObjectName",
        "ObjectOriginalName",
        "ObjectFileVersion",
        "ObjectProductName",
        "ObjectPath",
        "ObjectVendorName",
        "Category",
        "Source",
        "CertificateIssuer",
        "CertificateSubject",
        "CertificateThumbprint",
        "User",
        "UserType",
        "Rule",
        "RuleType",
        "Result")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedEacEvent : LocalizedKesEvent<EacMergedEvent>
    {
        /// <summary>
        /// This is only a null-coalesce: a null UserName falls back to UnresolvedLogin, but an
        /// empty UserName is returned as empty and the login is not used.
        /// </summary>
        public string User => SourceEvent.UserName ?? SourceEvent.UnresolvedLogin;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        public string ObjectName => SourceEvent.ObjectFileName;

        public string ObjectFileVersion => SourceEvent.ObjectFileVersion;

        public string ObjectProductName => SourceEvent.ObjectProductName;

        [Ignored]
        public string ObjectProductVersion => SourceEvent.ObjectProductVersion;

        public string ObjectPath => SourceEvent.ObjectFilePath;

        public string ObjectVendorName => SourceEvent.ObjectVendorName;

        public string ObjectOriginalName => SourceEvent.ObjectOriginalFileName;

        [Ignored]
        public string ObjectFileHash => SourceEvent.ObjectFileHash;

        [Ignored]
        public string ObjectSource => SourceEvent.ObjectSource;

        [Ignored]
        public long ObjectModuleId => SourceEvent.ObjectModuleId;

        public string Category => SourceEvent.KlCategoryName;
        
        /// <summary>
        /// Source, RuleType, Result and Comment all use the same EacParamsLocalizationFile and
        /// differ only in key prefix, so each enum value is looked up under its matching prefix
        /// there.
        /// </summary>
        public string Source => LocalizeEnum(ReportLocFiles.EacParamsLocalizationFile, "EacKLCategorySource_",
            SourceEvent.KlCategorySource);

        public string CertificateIssuer => SourceEvent.CertificateIssuer;

        public string CertificateSubject => SourceEvent.CertificateSubject;

        public string CertificateThumbprint => SourceEvent.CertificateThumbprint;

        [Ignored]
        public string UserSid => SourceEvent.UserSid;

        /// <summary>
        /// Delegates to LocalizeRule, so a custom category name, when one is set, takes precedence
        /// over the localized built-in category.
        /// </summary>
        public string Rule => LocalizeRule();

        public string RuleType => LocalizeEnum(ReportLocFiles.EacParamsLocalizationFile, "EacRuleTesting_",
            SourceEvent.RuleTesting);

        public string Result => LocalizeEnum(ReportLocFiles.EacParamsLocalizationFile, "EacResult_",
            SourceEvent.Result);

        [Ignored]
        public string Comment => LocalizeEnum(ReportLocFiles.EacParamsLocalizationFile, "EacReportComment_",
            SourceEvent.Comment);

        [Ignored]
        public string ApplicationName => SourceEvent.ApplicationName;

        [Ignored]
        public string ApplicationPath => SourceEvent.ApplicationDirectory;

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string Verdict => LocalizeVerdict(SourceEvent.Verdict);

        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        /// <summary>
        /// Returns property names in display order, written with nameof so they follow renames.
        /// AppCtrlDll uses the AppCtrl list without Source, and PassportAc uses only Name and User.
        /// Any EacEventType value not matched above gets the application, component and verdict
        /// list.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Each arm builds a new array on every call, and Ignored properties such as
            // ApplicationName and ObjectFileHash still appear in these lists.
            return SourceEvent.EacEventType switch
            {
                EacEventType.AppCtrl => new[]
                {
                    nameof(Name),
                    nameof(ObjectName),
                    nameof(ObjectOriginalName),
                    nameof(ObjectFileVersion),
                    nameof(ObjectProductName),
                    nameof(ObjectPath),
                    nameof(ApplicationName),
                    nameof(ObjectVendorName),
                    nameof(ObjectFileHash),
                    nameof(Category),
                    nameof(Source),
                    nameof(User),
                    nameof(UserType),
                    nameof(Result),
                    nameof(Rule),
                    nameof(RuleType)
                },
                EacEventType.AppCtrlDll => new[]
                {
                    nameof(Name),
                    nameof(ObjectName),
                    nameof(ObjectOriginalName),
                    nameof(ObjectFileVersion),
                    nameof(ObjectProductName),
                    nameof(ObjectPath),
                    nameof(ApplicationName),
                    nameof(ObjectVendorName),
                    nameof(ObjectFileHash),
                    nameof(Category),
                    nameof(User),
                    nameof(UserType),
                    nameof(Result),
                    nameof(Rule),
                    nameof(RuleType)
                },
                EacEventType.PassportAc => new[]
                {
                    nameof(Name),
                    nameof(User)
                },
                _ => new[]
                {
                    nameof(Name),
                    nameof(ApplicationName),
                    nameof(ApplicationPath),
                    nameof(User),
                    nameof(UserType),
                    nameof(Component),
                    nameof(Verdict),
                    nameof(DecisionReason),
                    nameof(Error)
                }
            };
        }

        /// <summary>
        /// When CustomCategoryName is null or empty, SpecificCategory is localized under the
        /// EacRuleSpecificCategory_ prefix; otherwise the custom name is returned verbatim without
        /// localization. Example: "" yields the localized SpecificCategory, while "Finance apps"
        /// yields "Finance apps".
        /// </summary>
        private string LocalizeRule()
        {
            return string.IsNullOrEmpty(SourceEvent.CustomCategoryName)
                ? LocalizeEnum(ReportLocFiles.EacParamsLocalizationFile, "EacRuleSpecificCategory_",
                    SourceEvent.SpecificCategory)
                : SourceEvent.CustomCategoryName;
        }
    }
}
