/*
 * Patch management report kinds, numbered implicitly zero to four in declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
  public enum PatchManagementReportEventType
  {
    DownloadStatusReport,
    UpdateTaskStatusReport,
    InstallationStatusReport,
    ScanTaskStatusReport,
    ProductIgnored,
  }
}
