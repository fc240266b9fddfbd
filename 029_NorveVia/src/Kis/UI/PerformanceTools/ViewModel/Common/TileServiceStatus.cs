/*
 * Tile service status: blocked, stopped or running; Blocked is zero.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  public enum TileServiceStatus
  {
    Blocked,
    Stopped,
    Running
  }
}
