/*
 * Two performance event kinds: DnDMode is 0 and GamingMode is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance
{
  public enum PerformanceEventType
  {
    DnDMode,
    GamingMode,
  }
}
