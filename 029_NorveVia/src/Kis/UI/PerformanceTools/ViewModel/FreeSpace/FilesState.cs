/*
 * File states for the big-files and duplicate-files tools, each with none, not deleted, some
 * deleted and all deleted cases.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace
{
  public enum FilesState
  {
    BigFilesNo,
    BigFilesNotDeleted,
    BigFilesSomeDeleted,
    BigFilesAllDeleted,
    DuplicateFilesNo,
    DuplicateFilesNotDeleted,
    DuplicateFilesSomeDeleted,
    DuplicateFilesAllDeleted
  }
}
