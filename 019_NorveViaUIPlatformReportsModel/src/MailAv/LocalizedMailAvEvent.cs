/*
 * Turns a mail anti-virus report event into localized report grid columns, whose order is fixed by
 * the ColumnOrder attribute. GetLocalizedSettings returns six localized strings in a fixed order,
 * drawn from the profile settings. Three of them come from the mail-only wrappers below, which
 * pass their enum to the base LocalizeScanSettings. GetObject joins the object path and name.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NativeInterop = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.MailAv
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(Application), nameof(ApplicationName),
        nameof(ApplicationFullPath), nameof(ApplicationPath), nameof(ApplicationPid), nameof(User), nameof(UserType),
        nameof(Result), nameof(ResultDescription), nameof(ResultName), nameof(ResultType), nameof(ResultThreatLevel),
        nameof(ResultPrecision), nameof(Object), nameof(ObjectName), nameof(ObjectPath), nameof(ObjectType),
        nameof(DecisionReason))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedMailAvEvent : LocalizedBaseAvEvent<MailAvReportEventUnion, MailAvReport,
        MailAvProfileReport, MailAvProfileSettingsReport>
    {
        /// <summary>
        /// The array order is the order of the returned settings. A new mail setting needs both a
        /// wrapper and an entry here.
        /// </summary>
        protected override IEnumerable<string> GetLocalizedSettings(MailAvProfileSettingsReport profile) =>
            new[]
            {
                LocalizeSettingsLevel(profile.SettingsLevel),
                LocalizeMailScope(profile.MailScope),
                LocalizeAttachmentFilterAction(profile.MailAttachmentFilter),
                LocalizeHeuristicAnalysis(profile.HeuristicLevel),
                LocalizeScanAction(profile.ScanAction),
                LocalizeEmbeddingIntoSystem(profile.EmbeddingIntoSystem)
            };

        /// <summary>
        /// A path "A" and name "b" give "A b". If both are null, string concatenation still yields
        /// a single space.
        /// </summary>
        protected override string GetObject() => ObjectPath + " " + ObjectName;

        /// <summary>
        /// Each wrapper forwards one native enum to LocalizeScanSettings with its own key prefix
        /// and second name, for example "MailScope_" with "ProtectionScope".
        /// </summary>
        private string LocalizeMailScope(NativeInterop.MailScope mailScope) =>
            LocalizeScanSettings(mailScope, "MailScope_", "ProtectionScope");

        private string LocalizeAttachmentFilterAction(NativeInterop.MailAttachmentFilter filter) =>
            LocalizeScanSettings(filter, "MailAttachmentFilter_", "AttachmentFilter");

        private string LocalizeEmbeddingIntoSystem(NativeInterop.EmbeddingIntoSystem embedding) =>
            LocalizeScanSettings(embedding, "EmbeddingIntoSystem_", "EmbeddingIntoSystem");
    }
}
