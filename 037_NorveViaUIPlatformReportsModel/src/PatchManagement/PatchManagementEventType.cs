/*
 * Event codes carry explicit numbers, so reordering members keeps their stored values; none is 0,
 * so the default value matches no member.
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
  public enum PatchManagementEventType
  {
    DownloadStarted = 135,
    DownloadFinished = 136,
    DownloadFailed = 137,
    InstallationStarted = 138,
    InstallationFinished = 139,
    InstallationFailed = 140,
    Ignored = 141,
    TaskStarted = 221,
    TaskCantBeExecuted = 212,
    TaskCompleted = 223,
  }
}
