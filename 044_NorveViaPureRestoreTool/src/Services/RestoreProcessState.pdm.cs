namespace NorveVia.Pure.RestoreTool.Services
{
  /// <summary>
  /// Stages of a restore run, from selection to completion or abort.
  /// </summary>
  public enum RestoreProcessState
  {
    UserIsSelectingData,
    UserIsSelectingPath,
    UserIsWatchingProgress,
    UserAbandonedTask,
    UserStoppedTask,
  }
}
