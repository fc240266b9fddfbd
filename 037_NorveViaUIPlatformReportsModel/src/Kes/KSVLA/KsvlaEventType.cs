/*
 * Four event kinds, numbered zero to three by declaration order.
 */
namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
  public enum KsvlaEventType
  {
    KsvlaViisConnectionStatus,
    KsvlaSvmConnectionStatus,
    KsvlaSvmLicenseType,
    KsvlaVirtualMachineImageStatus,
  }
}
