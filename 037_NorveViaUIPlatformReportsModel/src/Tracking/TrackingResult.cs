/*
 * Tracking results are numbered from 1, so the default value 0 matches no member.
 */
namespace NorveVia.UI.Platform.Reports.Model.Tracking
{
  public enum TrackingResult
  {
    Detected = 1,
    Blocked = 2,
    BlockFailed = 3,
  }
}
