/*
 * Scan profile row from the settings view. It adds scan settings columns and marks itself
 * WithSettings, so code reading Type can tell these rows from plain profile rows.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    [Table("ScanTaskProfileSettingsReport_raw_View")]
    public sealed class ScanTaskProfileSettingsReport : ScanTaskProfileReport, IScanTaskProfileSettingsReport
    {
        /// <summary>
        /// Type is a NotColumn field, so LinqToDB never fills it and this constructor is where it
        /// gets WithSettings.
        /// </summary>
        public ScanTaskProfileSettingsReport()
        {
            Type = ScanEventType.WithSettings;
        }

        [Column("settings.useIStreams"), NotNull]
        public bool SettingsUseIStreams { get; set; }

        [Column("settings.useIChecker"), NotNull]
        public bool SettingsUseIChecker { get; set; }

        [Column("settings.level"), NotNull]
        public SettingsLevel SettingsLevel { get; set; }

        [Column("settings.scanAction"), NotNull]
        public ScanAction ScanAction { get; set; }

        [Column("settings.heuristicLevel"), NotNull]
        public HeuristicLevel HeuristicLevel { get; set; }
    }
}
