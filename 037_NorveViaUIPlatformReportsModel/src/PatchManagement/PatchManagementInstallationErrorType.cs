/*
 * Installation error kinds numbered from zero; an unset value reads as Unknown (0).
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
  public enum PatchManagementInstallationErrorType
  {
    Unknown,
    OutOfSpace,
    ConcurrentInstallation,
    FilesInUse,
    OperationCancelled,
    ProductNotFound,
  }
}
