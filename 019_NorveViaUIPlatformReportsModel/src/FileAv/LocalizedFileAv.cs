/*
 * Builds the localized report row for file antivirus events. The generic base is closed over the
 * file-AV event, report, profile and settings types, and the attributes fix the column order and
 * header scope. The only override turns a settings record into display strings.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
namespace NorveVia.UI.Platform.Reports.Model.FileAv
{
    [ColumnOrder("TimestampDate", "Object", "ObjectName", "ObjectPath", "ObjectType", "Result",
   "Name", "ResultDescription", "ResultName", "ResultType", "ResultThreatLevel", "ResultPrecision",
   "Application", "ApplicationName", "ApplicationFullPath", "ApplicationPath", "ApplicationPid", 
   "User", "UserType", "DecisionReason")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedFileAv : LocalizedBaseAvEvent<FileAvReportEventUnion, FileAvReport, FileAvProfileReport,
        FileAvProfileSettingsReport>
    {
        protected override IEnumerable<string> GetLocalizedSettings(FileAvProfileSettingsReport profile)
        {
            // Six entries in a fixed order. Signature analysis is a constant text that is not read
            // from the profile, and scan technologies combine two flags into one entry.
            return new[]
            {
                LocalizeSettingsLevel(profile.SettingsLevel),
                Localize(ReportLocFiles.ScanOptionsFile, "SignatureAnalysis"),
                LocalizeHeuristicAnalysis(profile.HeuristicLevel),
                LocalizeScanMode(profile.WorkingMode),
                LocalizeScanTechonologies(profile.SettingsUseIChecker, profile.SettingsUseIStreams),
                LocalizeScanAction(profile.ScanAction)
            };
        }
    }

}
