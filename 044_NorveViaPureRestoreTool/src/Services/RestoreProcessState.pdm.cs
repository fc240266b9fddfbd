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
    // The selection screen's own states (its callers name them; no values are given).
    None,
    Idle,
  }
}
