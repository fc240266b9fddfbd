/*
 * Choices for a conflict: ask the user, overwrite, keep both or skip.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel
{
  public enum ConflictResolution
  {
    AskUser,
    Overwrite,
    KeepBoth,
    Skip,
  }
}
