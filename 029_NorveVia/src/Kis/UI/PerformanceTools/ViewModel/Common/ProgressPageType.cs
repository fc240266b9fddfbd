/*
 * Kinds of progress page across the performance tools; DuplicateFiles is zero.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  public enum ProgressPageType
  {
    DuplicateFiles,
    BigFiles,
    OldPrograms,
    SpeedUpComputerScan,
    SpeedUpComputerFix,
    UnwantedFilesFix,
    WindowsProblemsFix
  }
}
