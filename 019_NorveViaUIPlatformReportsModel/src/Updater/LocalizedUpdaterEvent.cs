/*
 * Shows one updater log entry, taken from a union that carries either a TaskReport or a
 * TaskProfileReport. Most properties read TaskReport first and fall back to TaskProfileReport, and
 * empty strings or 0 stand in when a field is absent. Properties marked Ignored are not in
 * ColumnOrder, but several of them are named in the description list. Profile entries delegate
 * their description list to GetProfileDescriptionFields, and Name, Result and KnowledgeBaseLink
 * each branch on which report is present.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.Updater
{
    [ColumnOrder("TimestampDate", "Name", "User", "UserType", "Object", "ObjectType", "ObjectPath", "ObjectName",
        "Size", "ReleaseDate", "Source", "Result")]
    [LocalizationDefaultScope("Report_headers")]
    public class LocalizedUpdaterEvent : LocalizedEvent<UpdaterTaskReportUnion>, ILocalizedProfileEvent
    {
        [Ignored]
        public int SessionId => SourceEvent.TaskReport?.SessionId ?? SourceEvent.TaskProfileReport?.SessionId ?? 0;

        public string User => SourceEvent.TaskReport?.UserName ?? SourceEvent.TaskProfileReport?.UserName;

        /// <summary>
        /// Without a TaskReport this is "", which is then what ObjectPath and ObjectName split.
        /// </summary>
        public string Object => SourceEvent.TaskReport?.ObjectPath ?? "";

        public string Name => LocalizeName();

        [Hidden]
        public string ObjectPath => GetDirectoryName(Object);

        [Hidden]
        public string ObjectName => GetFileName(Object);

        [Hidden]
        public string ObjectType => LocalizeToObjectType(SourceEvent.TaskReport?.ObjectType);

        [Hidden]
        public string UserType => LocalizeToUserType(SourceEvent.TaskReport?.UserType, SourceEvent.TaskProfileReport?.UserType);

        public string ReleaseDate => (SourceEvent.TaskReport == null) ? "" : LocalizedDate(SourceEvent.TaskReport.ReleaseDate);

        /// <summary>
        /// Stays empty both when there is no TaskReport and when its Size is 0, so a zero size
        /// never shows as "0 bytes".
        /// </summary>
        public string Size => !(SourceEvent.TaskReport != null && SourceEvent.TaskReport.Size != 0) ? "" : SizeConverter((long)SourceEvent.TaskReport.Size);

        public string Result => LocalizeUpdaterVerdict();

        /// <summary>
        /// A null UpdateSource is passed as is, because profile entries carry no source.
        /// </summary>
        [Hidden]
        public string Source => this.LocalizeEnum(ReportLocFiles.DetailedReportsUpdaterSourceFile, SourceEvent.TaskReport?.UpdateSource);

        [Ignored]
        public string ApplicationName => SourceEvent.TaskProfileReport?.ApplicationName;
        [Ignored]
        public string ApplicationPath => SourceEvent.TaskProfileReport?.ApplicationDirectory;
        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskReport?.TaskId ?? SourceEvent.TaskProfileReport?.TaskId);
        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.TaskProfileReport?.DecisionReason);
        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.TaskReport?.Error ?? SourceEvent.TaskProfileReport?.Error);
        [Ignored]
        public string DetectName => SourceEvent.TaskReport?.DetectName;
        [Ignored]
        public string KnowledgeBaseLink => GetHelpLink();

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            if (SourceEvent.TaskProfileReport != null)
            {
                // Profile entries use the shared profile field set instead of the updater list
                // below.
                return GetProfileDescriptionFields(this);
            }

            return new[]
            {
                "Name",
                "Result",
                "KnowledgeBaseLink",
                "DetectName",
                "Error",
                "ObjectType",
                "ObjectName",
                "Source",
                "Size",
                "DecisionReason",
                "User",
                "UserType",
                "ReleaseDate"
            };
        }

        private string LocalizeName()
        {
            if (SourceEvent.TaskReport != null)
            {
                var eType = SourceEvent.TaskReport.UpdaterEventId;
                // The relational pattern compares enum values in numeric order: ids at or above
                // UpdTaskInGroupStart_Msg_Verdict use the "UpdateVerdict_" prefix, and lower ids
                // use "Update_".
                return eType switch
                {
                    >= UpdaterEventType.UpdTaskInGroupStart_Msg_Verdict => this.LocalizeEnum<UpdaterEventType>(
                        ReportLocFiles.DetailedReportsUpdaterFile, "UpdateVerdict_", eType),
                    _ => this.LocalizeEnum<UpdaterEventType>(
                        ReportLocFiles.DetailedReportsUpdaterFile, "Update_", eType)
                };
            }

            if (SourceEvent.TaskProfileReport != null)
            {
                return LocalizeToEventName(SourceEvent.TaskProfileReport.EventId);
            }

            // Returned only when the union carries neither report.
            return string.Empty;
        }

        private string LocalizeUpdaterVerdict()
        {
            if (SourceEvent.TaskReport != null)
            {
               return this.LocalizeEnum(ReportLocFiles.DetailedReportsUpdaterVerdictFile, SourceEvent.TaskReport.Verdict);
            }

            // Reached only without a TaskReport; here TaskProfileReport is dereferenced, so one of
            // the two reports must be present.
            return LocalizeVerdict(SourceEvent.TaskProfileReport.Verdict);
        }

        private string GetHelpLink()
        {
            // A help link is produced only when IsKes is true and a TaskReport holds one of the
            // two rolled-back base-update verdicts; every other case gives an empty string.
            var productType = ServiceLocator.GetService<ProductType>();
            if (productType.IsKes())
            {
                if (SourceEvent.TaskReport != null && SourceEvent.TaskReport.Verdict.In(
                        UpdaterVerdict.AntivirusBasesUpdateRolledBack,
                        UpdaterVerdict.DetailedHeurDbUpdateQuality_Rolledback))
                {
                    // The URL provider is resolved only on this branch, so other product types
                    // never look it up.
                    var productUrlProvider = ServiceLocator.GetService<NorveVia.Kis.UI.Services.ProductUrlProvider>();
                    return productUrlProvider.HelpURLSpareUpdateScheme();
                }
            }
            return string.Empty;
        }
    }
}
