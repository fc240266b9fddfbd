/*
 * Lifecycle statuses of a third-party update, covering its download, install, scheduling,
 * cancellation and failure cases. NotApplied is zero, so it is the default value.
 */
namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
  public enum ThirdPartyUpdateStatus
  {
    NotApplied,
    OnlyAdminCanInstall,
    OnlyUserCanInstall,
    Downloading,
    DownloadFailed,
    Downloaded,
    InstallWaitBegin,
    InstallFilesInUse,
    InstallFilesInUseSelf,
    InstallScheduled,
    MeteredConnection,
    RebootRequired,
    Installing,
    InstallFailed,
    Applied,
    Restricted,
    WaitingForDownload,
    Cancelling,
    Cancelled,
    InstallTimeout
  }
}
