/*
 * Scan states numbered from zero; Unknown is 0, so an unset state reads as Unknown.
 */
namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
  public enum ScanState
  {
    Unknown,
    Running,
    Completed,
    Stopped,
    Paused,
    Failed,
  }
}
