/*
 * Download error kinds numbered from zero; Unknown is 0, so an unset value reads as Unknown.
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
  public enum PatchManagementDownloadErrorType
  {
    Unknown,
    ProtocolError,
    IntegrityCheckFailure,
    ResolveHostFailure,
    NoConnection,
    ConnectionTimeout,
    OperationCancelled,
  }
}
