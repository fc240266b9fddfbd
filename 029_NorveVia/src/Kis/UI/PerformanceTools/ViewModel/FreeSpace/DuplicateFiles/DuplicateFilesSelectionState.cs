/*
 * How duplicate files get selected: first, last, manually, or not at all.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles
{
  public enum DuplicateFilesSelectionState
  {
    SelectFirst,
    SelectLast,
    ManuallySelected,
    NotSelected
  }
}
