/*
 * Holds scan task profile settings; the level, action and heuristic types come from the native
 * interop reporting namespace.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;


namespace NorveVia.UI.Platform.Reports.Model.Scan
{
  public interface IScanTaskProfileSettingsReport
  {
    /// <summary>
    /// Every member has a setter, so implementations must accept assignment as well as reads.
    /// </summary>
    bool SettingsUseIStreams { get; set; }

    bool SettingsUseIChecker { get; set; }

    NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SettingsLevel SettingsLevel { get; set; }

    NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ScanAction ScanAction { get; set; }

    NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.HeuristicLevel HeuristicLevel { get; set; }
  }
}
