using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.WebAv
{
    /// <summary>
    /// Report table with settings of Web Anti-Virus.
    /// </summary>
    [Table("WebAvProfileSettingsReport_raw_View")]
    public sealed class WebAvProfileSettingsReport : WebAvProfileReport
    {
        /// <summary>
        /// Level where settings were applied.
        /// </summary>
        [Column("settings.level"), NotNull]
        public SettingsLevel SettingsLevel { get; set; }

        /// <summary>
        /// Action applied to malicious object. 
        /// </summary>
        [Column("settings.scanAction"), NotNull]
        public ScanAction ScanAction { get; set; }

        /// <summary>
        /// WMUF usage state. 
        /// </summary>
        [Column("settings.useWmuf"), NotNull]
        public bool UseWmuf { get; set; }

        /// <summary>
        /// Heuristic analyzer level. 
        /// </summary>
        [Column("settings.heuristicLevel"), NotNull]
        public HeuristicLevel HeuristicLevel { get; set; }

        /// <summary>
        /// Anti-phishing state. 
        /// </summary>
        [Column("settings.antiphishingState"), NotNull]
        public AntiphisingState AntiphisingState { get; set; }
    }
}
