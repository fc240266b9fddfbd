/*
 * Two kinds of backup notification: not completed and failed.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
  public enum BackupNotificationType
  {
    NotCompleted,
    Failed,
  }
}
