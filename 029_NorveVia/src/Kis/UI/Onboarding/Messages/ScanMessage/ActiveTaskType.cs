/*
 * Which task is active: none yet (Undefined, zero), the updater task, or a scan task.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public enum ActiveTaskType
  {
    Undefined,
    UpdaterTask,
    ScanTask,
  }
}
