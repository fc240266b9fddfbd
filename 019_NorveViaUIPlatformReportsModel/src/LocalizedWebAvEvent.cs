/*
 * Localizes web anti-virus report entries, reusing the shared anti-virus event logic and replacing
 * three pieces of it: the settings summary, the decision reason and the object text. Certificate
 * and browser SSL problems take the place of the ordinary decision reason when the task report
 * carries them, and the object text joins the path and name with a slash.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.WebAv;
using WebAvProfileReport = NorveVia.UI.Platform.Reports.Model.WebAv.WebAvProfileReport;
using WebAvProfileSettingsReport = NorveVia.UI.Platform.Reports.Model.WebAv.WebAvProfileSettingsReport;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Reports.Model
{
    [ColumnOrder("TimestampDate", "Name", "Application", "ApplicationName", "ApplicationFullPath", "ApplicationPath",
        "ApplicationPid", "User", "UserType", "Result", "ResultDescription", "ResultName", "ResultType",
        "ResultThreatLevel", "ResultPrecision", "Object", "ObjectName", "ObjectPath", "ObjectType", "DecisionReason")]
    [LocalizationDefaultScope("Report_headers")]
    public class LocalizedWebAvEvent : LocalizedBaseAvEvent<WebAvReportUnion, WebAvReport, WebAvProfileReport, WebAvProfileSettingsReport>
    {
        protected override IEnumerable<string> GetLocalizedSettings(WebAvProfileSettingsReport r)
        {
            // The five localized values come back in a fixed order: settings level, WMUF use,
            // heuristic level, anti-phishing state, scan action. The settings report is
            // dereferenced directly, so it must not be null.
            var settingsLevelText = LocalizeSettingsLevel(r.SettingsLevel);
            var useHuristicAnalysisText = LocalizeWmuf(r.UseWmuf);
            var heuristicAnalysisLevelText = LocalizeHeuristicAnalysis(r.HeuristicLevel);
            var antiphisingLevel = LocalizeAntiphisingState(r.AntiphisingState);
            var scanAction = LocalizeScanAction(r.ScanAction);
            return new[] { settingsLevelText, useHuristicAnalysisText, heuristicAnalysisLevelText, antiphisingLevel, scanAction };
        }

        protected override string LocalizeToDecisionReason(DecisionReason? decisionReason)
        {
            // A certificate status takes precedence over a browser SSL problem, and either one
            // replaces the decision reason passed in; only when neither is set does the base
            // localization run.
            if (SourceEvent.TaskReport?.CertificateStatus.HasValue ?? false)
                return LocalizeEnum<SslResult>(ReportLocFiles.DetailedReportsWebMonitoringFile, "SslResult_", SourceEvent.TaskReport.CertificateStatus);
            if (SourceEvent.TaskReport?.BrowserSslProblemType.HasValue ?? false)
                return LocalizeEnum<BrowserSslProblemType>(ReportLocFiles.DetailedReportsWebMonitoringFile, "BrowserSslProblemType_", SourceEvent.TaskReport.BrowserSslProblemType);
            return base.LocalizeToDecisionReason(decisionReason);
        }

        protected override string GetObject()
        {
            // Falls back to whichever part is non-empty; if both are empty the path value is
            // returned as it is, possibly null. With path example.com and name page.html the
            // result is example.com/page.html.
            if (string.IsNullOrEmpty(ObjectName))
                return ObjectPath;
            if (string.IsNullOrEmpty(ObjectPath))
                return ObjectName;
            return ObjectPath + "/" + ObjectName;
        }


        private string LocalizeWmuf(bool useWmuf)
        {
            // The yes/no text is localized first and then handed to Localize together with the
            // CheckWmuf key and RowValue from the scan-info file.
            var yesno = LocalizeYesNo(useWmuf);
            return Localize(ReportLocFiles.DetailedReports_ScanInfoFile, "CheckWmuf", "RowValue", yesno);
        }

        private string LocalizeAntiphisingState(AntiphisingState antiphisingState)
        {
            // Uses the shared scan-settings helper with the AntiphisingState_ prefix and the
            // UseAntiphishing key.
            return LocalizeScanSettings(antiphisingState, "AntiphisingState_", "UseAntiphishing");
        }
    }
}
