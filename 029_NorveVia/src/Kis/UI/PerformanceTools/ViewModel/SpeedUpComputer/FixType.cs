/*
 * Which fixes to apply: all, Windows problems, or all or part of the unwanted files.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer
{
  public enum FixType
  {
    All,
    WindowsProblems,
    UnwantedFilesAll,
    UnwantedFilesPartially
  }
}
