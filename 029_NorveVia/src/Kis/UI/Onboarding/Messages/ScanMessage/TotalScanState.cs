/*
 * Overall state of a total scan; Undefined is zero, the default.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public enum TotalScanState
  {
    Undefined,
    Running,
    Cancelled,
    Finished
  }
}
